using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// ST-Bridge鋼材断面　丸棒
    /// </summary>
    public class StbModelSecSteelBarRoll : AbstStbSecSteel
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge鋼材断面　丸棒　番径
        /// </summary>
        /// <param name="R">半径</param>

        [XmlAttribute("R")]
        public double Diameter { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Leaves Diameter at 0.0; Name comes from the base constructor.
        /// </summary>
        public StbModelSecSteelBarRoll()
        {

        }
        #endregion
        #region Methods
        #endregion
    }
}
