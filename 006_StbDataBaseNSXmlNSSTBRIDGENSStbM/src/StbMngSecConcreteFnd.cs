/*
 * Holds a concrete foundation section, with one property per shape element: rectangle, tapered
 * rectangle, right isosceles triangle, equilateral triangle, octagon and continuous footing.
 * XmlSerializer fills only the properties whose elements appear. The others stay null, so a reader
 * finds the shape by testing each property for null.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// The XmlType attribute gives this class the XML type name StbSecConcreteFnd; each property
    /// takes its element name from its own XmlElement attribute.
    /// </summary>
    [XmlType("StbSecConcreteFnd")]
    public class StbMngSecConcreteFnd
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge　コンクリート断面　基礎断面
        /// </summary>
        [XmlElement("StbSecRect")]
        public StbSecConcreteFndRect Rect { get; set; }

        /// <summary>
        /// 変断面矩形断面
        /// </summary>
        [XmlElement("StbSecTapered_Rect")]
        public StbSecTapered_Rect TaperedRect { get; set; }

        /// <summary>
        /// 直角二等辺三角形断面
        /// </summary>
        [XmlElement("StbSecTriangle")]
        public StbSecConcreteFndTriangle Triangle { get; set; }

        /// <summary>
        /// 正三角形断面
        /// </summary>
        [XmlElement("StbSecEquiTriangle")]
        public StbSecEqiTriangle EqiTriangle { get; set; }

        /// <summary>
        /// 八角形断面
        /// </summary>
        [XmlElement("StbSecOctagon")]
        public StbSecOctagon Octagon { get; set; }

        /// <summary>
        /// 連続基礎断面
        /// </summary>
        [XmlElement("StbSecContinuous")]
        public StbSecContinuous Continuous { get; set; }

        #endregion
        #region Constructor
        #endregion
        #region Methods
        #endregion
    }
}
