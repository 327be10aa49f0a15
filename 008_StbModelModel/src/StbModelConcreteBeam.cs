using System.Xml.Serialization;

namespace StbModel.Model
{
    /// <summary>
    /// StbSecConcreteBeam詳細情報格納クラス
    /// </summary>
    [XmlType("StbSecConcreteBeam")]
    public class StbMngSecConcreteBeam
    {
        /// <summary>
        /// StbSecConcreteBeam詳細情報格納クラス
        /// </summary>
        public StbMngSecConcreteBeam() { }
        /// <summary>
        /// 寸法タイプ１格納
        /// </summary>
        [XmlElement("StbSecStraight")]
        public StbSecConcreteBeamStraight BeamStraight { get; set; }
        /// <summary>
        /// 寸法タイプ２格納
        /// </summary>
        [XmlElement("StbSecTaper")]
        public StbSecConcreteBeamTaper BeamTaper { get; set; }
        /// <summary>
        /// 寸法タイプ３格納
        /// </summary>
        [XmlElement("StbSecHaunch")]
        public StbSecConcreteBeamHaunch BeamHaunch { get; set; }
    }

    /// <summary>
    /// 寸法タイプ格納用クラス
    /// </summary>
    public class StbSecConcreteBeam
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcreteBeam() { }
    }

    /// <summary>
    /// 寸法（変断面）
    /// </summary>
    public class StbSecConcreteBeamHaunch
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcreteBeamHaunch()
        {
            // All six sizes start at zero, so a haunch that is never filled in still writes every
            // attribute as 0.
            StartWidth = 0.0;
            StartDepth = 0.0;
            CenterWidth = 0.0;
            CenterDepth = 0.0;
            EndWidth = 0.0;
            EndDepth = 0.0;
        }
        /// <summary>
        /// 幅(始端)
        /// </summary>
        [XmlAttribute("width_start")]
        public double StartWidth { get; set; }
        /// <summary>
        /// せい(始端) 
        /// </summary>
        [XmlAttribute("depth_start")]
        public double StartDepth { get; set; }
        /// <summary>
        /// 幅(中央)
        /// </summary>
        [XmlAttribute("width_center")]
        public double CenterWidth { get; set; }
        /// <summary>
        /// せい(中央) 
        /// </summary>
        [XmlAttribute("depth_center")]
        public double CenterDepth { get; set; }
        /// <summary>
        /// 幅(終端) 
        /// </summary>
        [XmlAttribute("width_end")]
        public double EndWidth { get; set; }
        /// <summary>
        /// せい(終端) 
        /// </summary>
        [XmlAttribute("depth_end")]
        public double EndDepth { get; set; }
    }

    /// <summary>
    /// 寸法（直断面）
    /// </summary>
    public class StbSecConcreteBeamStraight
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcreteBeamStraight()
        {
            // Zero defaults mean a missing width or depth in the XML reads back as 0, not as an
            // error.
            Width = 0.0;
            Depth = 0.0;
        }
        /// <summary>
        /// 幅
        /// </summary>
        [XmlAttribute("width")]
        public double Width { get; set; }
        /// <summary>
        /// せい
        /// </summary>
        [XmlAttribute("depth")]
        public double Depth { get; set; }
    }
    /// <summary>
    /// 寸法（変断面）
    /// </summary>
    public class StbSecConcreteBeamTaper
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcreteBeamTaper()
        {
            // Zero is written for any end left unset, the same as the haunch shape.
            StartDepth = 0.0;
            StartWidth = 0.0;
            EndDepth = 0.0;
            EndWidth = 0.0;
        }
        /// <summary>
        /// 幅(始端)
        /// </summary>
        [XmlAttribute("width_start")]
        public double StartWidth { get; set; }
        /// <summary>
        /// 幅(終端) 
        /// </summary>
        [XmlAttribute("width_end")]
        public double EndWidth { get; set; }
        /// <summary>
        /// せい(始端) 
        /// </summary>
        [XmlAttribute("depth_start")]
        public double StartDepth { get; set; }
        /// <summary>
        /// せい(終端) 
        /// </summary>
        [XmlAttribute("depth_end")]
        public double EndDepth { get; set; }
    }
}
