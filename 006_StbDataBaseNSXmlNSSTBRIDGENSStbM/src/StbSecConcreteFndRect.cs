/*
 * Rectangular concrete foundation section with X and Y sizes and a depth, each read from an XML
 * attribute; StbMngSecConcreteFnd holds it as Rect.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecConcreteFndRect
    {
        #region Attributes
        /// <summary>
        /// 	ST-Bridgeコンクリート断面　基礎断面　長方形断面
        /// </summary>
        /// <param name="DX">X方向寸法</param>
        /// <param name="DY">Y方向寸法</param>
        /// <param name="depth">せい</param>
        [XmlAttribute("DX")]
        public double Dx { get; set; }
        [XmlAttribute("DY")]
        public double Dy { get; set; }
        [XmlAttribute("depth")]
        public double Depth { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Any size left out of the element stays 0.0 after reading.
        /// </summary>
        public StbSecConcreteFndRect()
        {
            Dx = 0.0;
            Dy = 0.0;
            Depth = 0.0;
        }
        #endregion
        #region Methods
        #endregion
    }
}
