/*
 * Tapered rectangular foundation section with X and Y sizes and depths at base and tip, each from
 * its own XML attribute; StbMngSecConcreteFnd holds it as TaperedRect.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecTapered_Rect
    {
        #region Attributes
        /// <summary>
        /// ST-Bridgeコンクリート断面　基礎断面　変断面矩形断面
        /// </summary>
        /// <param name="DX">X方向寸法</param>
        /// <param name="DY">Y方向寸法</param>
        /// <param name="depthBase">基部せい</param>
        /// <param name="depthEnd">先端部せい</param>
        [XmlAttribute("DX")]
        public double Dx { get; set; }
        [XmlAttribute("DY")]
        public double Dy { get; set; }
        [XmlAttribute("depth_base")]
        public double BaseDepth { get; set; }
        [XmlAttribute("depth_tip")]
        public double TipDepth { get; set; }

        #endregion
        #region Constructor
        /// <summary>
        /// All four values start at 0.0, so a missing depth makes that end zero.
        /// </summary>
        public StbSecTapered_Rect()
        {
            Dx = 0.0;
            Dy = 0.0;
            BaseDepth = 0.0;
            TipDepth = 0.0;
        }
        #endregion
        #region Methods
        #endregion
    }
}
