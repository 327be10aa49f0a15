/*
 * Pile section enlarged at both top and foot, with three diameters for the top, the shaft and the
 * foot, each from its own XML attribute. StbMngSecConcretePile holds it as ExTopFoot.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// ST-Bridgeコンクリート断面　杭断面　拡頭拡底杭断面
    /// </summary>
    public class StbSecExtended_Top_Foot
    {
        #region Attributes
        /// <summary>
        /// ST-Bridgeコンクリート断面　杭断面　拡頭拡底杭断面
        /// </summary>
        /// <param name="DEXTENDED_TOP">拡頭部直径</param>
        /// <param name="DAXIAL">軸部直径</param>
        /// <param name="DEXTENDED_FOOT">拡底部直径</param>
        [XmlAttribute("D_extended_top")]
        public double ExTopDiameter { get; set; }
        [XmlAttribute("D_axial")]
        public double AxisDiameter { get; set; }
        [XmlAttribute("D_extended_foot")]
        public double ExFtDiameter { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// A diameter missing from the element stays 0.0, so a zero here can mean the attribute was
        /// absent.
        /// </summary>
        public StbSecExtended_Top_Foot()
        {
            ExTopDiameter = 0.0;
            AxisDiameter = 0.0;
            ExFtDiameter = 0.0;
        }
        #endregion
        #region Methods
        #endregion
    }
}
