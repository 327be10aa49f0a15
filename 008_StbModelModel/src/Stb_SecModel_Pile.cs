using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace StbModel.Model
{
    /// <summary>
    /// 上下共通情報格納用クラス
    /// </summary>
    public class StbInfBarPileTopBottom : StbInfBarPileSame
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbInfBarPileTopBottom()
        {
            // New entries default to BOTTOM; reading overwrites it only when a pos attribute is
            // present.
            Position = EnumBarPileTopBottomPosition.BOTTOM;
        }
        /// <summary>
        /// 杭種別
        /// </summary>
        [XmlAttribute("pos")]
        public EnumBarPileTopBottomPosition Position { get; set; }

        /// <summary>
        /// 杭種別
        /// </summary>
        public enum EnumBarPileTopBottomPosition
        {
            /// <summary>
            /// TOP
            /// </summary>
            TOP,
            /// <summary>
            /// BOTTOM
            /// </summary>
            BOTTOM,
        }
    }

    /// <summary>
    /// 上下共通情報格納用クラス
    /// </summary>
    public class StbInfBarPileSame
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbInfBarPileSame()
        {
            // Diameter names start empty and counts and pitch at zero; the strength and core
            // fields have no default and are omitted on write while null.
            MainCircumferenceD = "";
            MainCircumferenceCount = 0;
            BandD = "";
            BandPitch = 0.0;
        }
        /// <summary>
        /// 主筋周長さ方向筋１種類強度
        /// </summary>
        [XmlAttribute("strength_main_circumference_1st")]
        public string MainCircumferenceStrength { get; set; }
        /// <summary>
        /// 主筋周長さ方向筋１種類径
        /// </summary>
        [XmlAttribute("D_main_circumference_1st")]
        public string MainCircumferenceD { get; set; }
        /// <summary>
        /// 主筋周長さ方向筋１種類本数
        /// </summary>
        [XmlAttribute("count_main_circumference_1st")]
        public int MainCircumferenceCount { get; set; }
        /// <summary>
        /// 主筋芯筋強度
        /// </summary>
        [XmlAttribute("strength_main_core")]
        public string MainCoreStrength { get; set; }
        /// <summary>
        /// 主筋芯筋径
        /// </summary>
        [XmlAttribute("D_main_core")]
        public string MainCoreD { get; set; }
        /// <summary>
        /// 主筋芯筋本数
        /// </summary>
        [XmlAttribute("count_main_core")]
        public int MainCoreCount { get; set; }
        /// <summary>
        /// 帯筋強度
        /// </summary>
        [XmlAttribute("strength_band")]
        public string BandStrength { get; set; }
        /// <summary>
        /// 帯筋径
        /// </summary>
        [XmlAttribute("D_band")]
        public string BandD { get; set; }
        /// <summary>
        /// 帯筋ピッチ
        /// </summary>
        [XmlAttribute("pitch_band")]
        public double BandPitch { get; set; }
    }

    /// <summary>
    /// 上下共通情報格納用List
    /// </summary>
    public class StbLstBarPile : List<StbInfBarPileSame>
    {
        /// <summary>
        /// Returns the first entry only, as the shared top-and-bottom data.
        /// </summary>
        public StbInfBarPileSame Same
        {
            // First() throws InvalidOperationException on an empty list, so check Count before
            // reading Same.
            get { return this.First(); }
        }
    }

    /// <summary>
    /// StbSecConcretePile詳細情報格納クラス
    /// </summary>
    public class StbSecConcretePile
    {
        /// <summary>
        /// StbSecConcretePile詳細情報格納クラス
        /// </summary>
        public StbSecConcretePile() { }
    }
    /// <summary>
    /// 寸法タイプ １格納用
    /// </summary>
    public class StbSecConcretePileStrait
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcretePileStrait() { Diameter = 0.0; }
        /// <summary>
        /// 杭径
        /// </summary>
        [XmlAttribute("D")]
        public double Diameter { get; set; }
    }
    /// <summary>
    /// 寸法タイプ ２格納用
    /// </summary>
    public class StbSecConcretePileExTop
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcretePileExTop()
        {
            // A missing D_axial or D_extended_top attribute reads as 0.
            AxisDiameter = 0.0;
            ExTopDiameter = 0.0;
        }
        /// <summary>
        /// 軸部杭径
        /// </summary>
        [XmlAttribute("D_axial")]
        public double AxisDiameter { get; set; }
        /// <summary>
        /// 拡大頭部杭径
        /// </summary>
        [XmlAttribute("D_extended_top")]
        public double ExTopDiameter { get; set; }
    }
    /// <summary>
    /// 寸法タイプ ３格納用
    /// </summary>
    public class StbSecConcretePileExFt
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcretePileExFt()
        {
            // A missing attribute reads as 0.
            AxisDiameter = 0.0;
            ExFtDiameter = 0.0;
        }
        /// <summary>
        /// 軸部杭径
        /// </summary>
        [XmlAttribute("D_axial")]
        public double AxisDiameter { get; set; }
        /// <summary>
        /// 拡大根部杭径
        /// </summary>
        [XmlAttribute("D_extended_foot")]
        public double ExFtDiameter { get; set; }
    }
    /// <summary>
    /// 寸法タイプ ４格納用
    /// </summary>
    public class StbSecConcretePileExTopFt
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcretePileExTopFt()
        {
            // Each of the three diameters reads as 0 when its attribute is missing.
            ExTopDiameter = 0.0;
            AxisDiameter = 0.0;
            ExFtDiameter = 0.0;
        }
        /// <summary>
        /// 拡大頭部杭径
        /// </summary>
        [XmlAttribute("D_extended_top")]
        public double ExTopDiameter { get; set; }
        /// <summary>
        /// 軸部杭径
        /// </summary>
        [XmlAttribute("D_axial")]
        public double AxisDiameter { get; set; }
        /// <summary>
        /// 拡大根部杭径
        /// </summary>
        [XmlAttribute("D_extended_foot")]
        public double ExFtDiameter { get; set; }
    }
}
