/*
 * Pile section with an enlarged top, given by the shaft diameter and the top diameter;
 * StbMngSecConcretePile holds it as ExTop.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecExtended_Top
    {
        #region Attributes
        /// <summary>
        /// ST-Bridgeコンクリート断面　杭断面　拡頭杭断面
        /// </summary>
        /// <param name="DAXIAL">軸部直径</param>
        /// <param name="DEXTENDED_TOP">拡頭部直径</param>
        [XmlAttribute("D_axial")]
        public double AxisDiameter { get; set; }
        [XmlAttribute("D_extended_top")]
        public double ExTopDiameter { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Both diameters read as 0.0 when their attributes are missing.
        /// </summary>
        public StbSecExtended_Top()
        {
            AxisDiameter = 0.0;
            ExTopDiameter = 0.0;
        }
        #endregion
        #region Methods
        #endregion
    }
}
