/*
 * Holds one concrete column section: a rectangle read from a StbSecRect child or a circle read
 * from a StbSecCircle child. The shape whose element is not present stays null.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbMngSecConcreteClm
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge　コンクリート断面　柱断面
        /// </summary>
        [XmlElement("StbSecRect")]
        public StbSecConcreteClmRect rectClm { get; set; }

        [XmlElement("StbSecCircle")]
        public StbSecConcreteClmRound roundClm { get; set; }

        #endregion
        #region Constructor
        #endregion
        #region Methods
        #endregion
    }
}
