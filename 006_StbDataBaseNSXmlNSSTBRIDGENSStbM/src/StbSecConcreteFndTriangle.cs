/*
 * Right isosceles triangle foundation section sized by the DX, DY and depth attributes;
 * StbMngSecConcreteFnd holds it as Triangle.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecConcreteFndTriangle
    {
        #region Attributes
        /// <summary>
        /// ST-Bridgeコンクリート断面　基礎断面　直角二等辺三角形断面
        /// </summary>
        /// <param name="DX">X方向寸法</param>
        /// <param name="DY">Y方寸法</param>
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
        /// Sizes missing from the element stay 0.0 after deserialization.
        /// </summary>
        public StbSecConcreteFndTriangle()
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
