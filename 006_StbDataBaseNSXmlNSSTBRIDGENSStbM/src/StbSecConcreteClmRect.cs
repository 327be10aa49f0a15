/*
 * Rectangular concrete column section with sizes along X and Y, read from the DX and DY
 * attributes; StbMngSecConcreteClm holds it as rectClm.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecConcreteClmRect
    {
        #region Attributes
        /// <summary>
        /// ST-Bridgeコンクリート断面　柱断面　長方形断面
        /// </summary>
        /// <param name="DX">X方向寸法</param>
        /// <param name="DY">Y方向寸法</param>

        [XmlAttribute("DX")]
        public double Dx { get; set; }
        [XmlAttribute("DY")]
        public double Dy { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Sizes missing from the element read as 0.0.
        /// </summary>
        public  StbSecConcreteClmRect()
        {
            Dx = 0.0;
            Dy = 0.0;
        }
        #endregion
        #region Methods
        #endregion
    }
}
