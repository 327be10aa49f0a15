/*
 * Pile section with an enlarged foot, given by the shaft diameter and the foot diameter;
 * StbMngSecConcretePile holds it as ExFt.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecExtended_Foot
    {
        #region Attributes
        /// <summary>
        /// ST-Bridgeコンクリート断面　杭断面　拡底杭断面
        /// </summary>
        /// <param name="DAXIAL">軸部直径</param>
        /// <param name="DEXTENDED_FOOT">拡底部直径</param>
        [XmlAttribute("D_axial")]
        public double AxisDiameter { get; set; }
        [XmlAttribute("D_extended_foot")]
        public double ExFtDiameter { get; set; }

        #endregion
        #region Constructor
        /// <summary>
        /// Both diameters read as 0.0 when their attributes are missing.
        /// </summary>
        public StbSecExtended_Foot()
        {
            AxisDiameter = 0.0;
            ExFtDiameter = 0.0;
        }
        #endregion
        #region Methods
        #endregion
    }
}
