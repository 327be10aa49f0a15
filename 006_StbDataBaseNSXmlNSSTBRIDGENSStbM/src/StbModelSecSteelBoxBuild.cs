using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// ST-Bridge鋼材断面　箱形　溶接組み立て
    /// </summary>
    public class StbModelSecSteelBoxBuild : AbstStbSecSteel
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge鋼材断面　箱形　溶接組み立て
        /// </summary>
        /// <param name="B">フランジ幅</param>
        /// <param name="H">フランジ高さ</param>
        /// <param name="t1">ウェブ厚(left right)</param>
        /// <param name="t2">ウェブ厚(top bottom)</param>

        [XmlAttribute("B")]
        public double Width { get; set; }
        /// <summary>
        /// The property Height maps to attribute A, not H.
        /// </summary>
        [XmlAttribute("A")]
        public double Height { get; set; }
        [XmlAttribute("t1")]
        public double Thick1 { get; set; }
        [XmlAttribute("t2")]
        public double Thick2 { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Dimensions stay 0.0 unless set; Name is initialised by the base class.
        /// </summary>
        public StbModelSecSteelBoxBuild()
        {

        }

        #endregion
        #region Methods
        #endregion
    }
}
