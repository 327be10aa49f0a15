using System.Xml.Serialization;

namespace StbModel.Model
{
    /// <summary>
    /// StbSecConcreteClm詳細情報格納クラス
    /// </summary>
    public class StbMngSecConcreteClm
    {
        /// <summary>
        /// StbSecConcreteClm詳細情報格納クラス
        /// </summary>
        public StbMngSecConcreteClm() { }
        /// <summary>
        /// 寸法タイプ１格納
        /// </summary>
        [XmlElement("StbSecRect")]
        public StbSecConcreteClmRect rectClm { get; set; }
        /// <summary>
        /// 寸法タイプ２格納
        /// </summary>
        [XmlElement("StbSecCircle")]
        public StbSecConcreteClmRound roundClm { get; set; }
    }

    /// <summary>
    /// 寸法タイプ格納用クラス
    /// </summary>
    public class StbSecConcreteClm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcreteClm() { }
    }

    /// <summary>
    /// 寸法（矩形）
    /// </summary>
    public class StbSecConcreteClmRect
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcreteClmRect()
        {
            // A missing DX or DY attribute leaves the size at 0 after reading.
            Dx = 0.0;
            Dy = 0.0;
        }
        /// <summary>
        /// 幅
        /// </summary>
        [XmlAttribute("DX")]
        public double Dx { get; set; }
        /// <summary>
        /// せい
        /// </summary>
        [XmlAttribute("DY")]
        public double Dy { get; set; }
    }

    /// <summary>
    /// 寸法（丸）
    /// </summary>
    public class StbSecConcreteClmRound
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecConcreteClmRound()
        {
            // A missing D attribute reads as 0.
            Diameter = 0.0;
        }
        /// <summary>
        /// 幅
        /// </summary>
        [XmlAttribute("D")]
        public double Diameter { get; set; }
    }
}
