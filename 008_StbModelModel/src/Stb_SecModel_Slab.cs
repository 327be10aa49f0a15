using System.Xml.Serialization;

namespace StbModel.Model
{
    /// <summary>
    /// StbSecConcreteSlab詳細情報格納クラス
    /// </summary>
    public class StbSecConcreteSlab
    {
        /// <summary>
        /// StbSecConcreteSlab詳細情報格納クラス
        /// </summary>
        public StbSecConcreteSlab() { }
    }

    /// <summary>
    /// 寸法（折板）
    /// </summary>
    public class StbSecConcreteSlabHaunch
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcreteSlabHaunch()
        {
            // Zero defaults mean a missing attribute reads as 0.
            BaseDepth = 0.0;
            CenterDepth = 0.0;
            HaunchLength = 0.0;
        }
        /// <summary>
        /// せい（根本部）
        /// </summary>
        [XmlAttribute("depth_base")]
        public double BaseDepth { get; set; }
        /// <summary>
        /// せい（中央部）
        /// </summary>
        [XmlAttribute("depth_center")]
        public double CenterDepth { get; set; }
        /// <summary>
        /// 鉛直投影面における折板の区間長さ
        /// </summary>
        [XmlAttribute("length_haunch")]
        public double HaunchLength { get; set; }
    }

    /// <summary>
    /// 寸法（水平スラブ）
    /// </summary>
    public class StbSecConcreteSlabStrait
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcreteSlabStrait()
        {
            // A missing depth attribute reads as 0.
            Depth = 0.0;
        }
        /// <summary>
        /// せい
        /// </summary>
        [XmlAttribute("depth")]
        public double Depth { get; set; }
    }

    /// <summary>
    /// 寸法（片勾配スラブ）
    /// </summary>
    public class StbSecConcreteSlabTaper
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcreteSlabTaper()
        {
            // Base and tip depth read as 0 when absent; equal values describe a level slab.
            BaseDepth = 0.0;
            TipDepth = 0.0;
        }
        /// <summary>
        /// せい（根本部）
        /// </summary>
        [XmlAttribute("depth_base")]
        public double BaseDepth { get; set; }
        /// <summary>
        /// せい（先端部）
        /// </summary>
        [XmlAttribute("depth_tip")]
        public double TipDepth { get; set; }
    }
}
