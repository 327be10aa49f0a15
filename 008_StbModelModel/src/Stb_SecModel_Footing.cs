using System;
using System.Xml.Serialization;
namespace StbModel.Model
{
    /// <summary>
    /// StbSecConcreteFnd詳細情報格納クラス
    /// </summary>
    [XmlType("StbSecConcreteFnd")]
    public class StbMngSecConcreteFnd
    {
        /// <summary>
        /// StbSecConcreteFnd詳細情報格納クラス
        /// </summary>
        public StbMngSecConcreteFnd() { }
        /// <summary>
        /// 寸法タイプ１格納
        /// </summary>
        [XmlElement("StbSecRect")]
        public StbSecConcreteFndRect Rect { get; set; }

        /// <summary>
        /// 寸法タイプ２格納
        /// </summary>
        [XmlElement("StbSecTapered_Rect")]
        public StbSecConcreteFndTaperedRect TaperedRect { get; set; }
        /// <summary>
        /// 寸法タイプ３格納
        /// </summary>
        [XmlElement("StbSecTriangle")]
        public StbSecConcreteFndTriangle Triangle { get; set; }
        /// <summary>
        /// 寸法タイプ４格納
        /// </summary>
        [XmlElement("StbSecContinuous")]
        public StbSecConcreteFndContinuous Continuous { get; set; }
    }

    /// <summary>
    /// 寸法タイプ格納用クラス
    /// </summary>
    public class StbSecConcreteFnd
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcreteFnd() { }
    }

    /// <summary>
    /// 寸法（連続基礎・片持ち壁型）
    /// </summary>
    public class StbSecConcreteFndContinuous
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcreteFndContinuous()
        {
            // The three sizes default to zero and are always written; Type stays null, so the type
            // attribute is left out until set.
            Width = 0.0;
            BaseDepth = 0.0;
            TipDepth = 0.0;
            Type = null;
        }
        /// <summary>
        /// 幅
        /// </summary>
        [XmlAttribute("B")]
        public double Width { get; set; }
        /// <summary>
        /// せい（立ち上がり高立ち下がり高根本）
        /// </summary>
        [XmlAttribute("depth_base")]
        public double BaseDepth { get; set; }
        /// <summary>
        /// せい（立ち上がり高立ち下がり高先端）
        /// </summary>
        [XmlAttribute("depth_tip")]
        public double TipDepth { get; set; }
        /// <summary>
        /// 基礎の種類
        /// </summary>
        [XmlAttribute("type")]
        public string Type { get; set; }
    }

    /// <summary>
    /// 寸法（フーチング）
    /// </summary>
    public class StbSecConcreteFndRect
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcreteFndRect()
        {
            // A missing DX, DY or depth attribute reads back as 0.
            Dx = 0.0;
            Dy = 0.0;
            Depth = 0.0;
        }
        /// <summary>
        /// ＤＸ
        /// </summary>
        [XmlAttribute("DX")]
        public double Dx { get; set; }
        /// <summary>
        /// ＤＹ
        /// </summary>
        [XmlAttribute("DY")]
        public double Dy { get; set; }
        /// <summary>
        /// せい
        /// </summary>
        [XmlAttribute("depth")]
        public double Depth { get; set; }
    }
    /// <summary>
    /// 寸法（テーパー）
    /// </summary>
    public class StbSecConcreteFndTaperedRect
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcreteFndTaperedRect()
        {
            // Both depths start at zero; a flat footing has equal base and tip depths.
            Dx = 0.0;
            Dy = 0.0;
            BaseDepth = 0.0;
            TipDepth = 0.0;
        }
        /// <summary>
        /// ＤＸ
        /// </summary>
        [XmlAttribute("DX")]
        public double Dx { get; set; }
        /// <summary>
        /// ＤＹ
        /// </summary>
        [XmlAttribute("DY")]
        public double Dy { get; set; }
        /// <summary>
        /// せい（立ち上がり高立ち下がり高根本）
        /// </summary>
        [XmlAttribute("depth_base")]
        public double BaseDepth { get; set; }
        /// <summary>
        /// せい（立ち上がり高立ち下がり高先端）
        /// </summary>
        [XmlAttribute("depth_tip")]
        public double TipDepth { get; set; }
    }

    /// <summary>
    /// 寸法（三角錐）
    /// </summary>
    public class StbSecConcreteFndTriangle
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcreteFndTriangle()
        {
            // A missing attribute leaves the size at 0.
            Dx = 0.0;
            Dy = 0.0;
            Depth = 0.0;
        }
        /// <summary>
        /// ＤＸ
        /// </summary>
        [XmlAttribute("DX")]
        public double Dx { get; set; }
        /// <summary>
        /// ＤＹ
        /// </summary>
        [XmlAttribute("DY")]
        public double Dy { get; set; }
        /// <summary>
        /// せい
        /// </summary>
        [XmlAttribute("depth")]
        public double Depth { get; set; }
    }
}
