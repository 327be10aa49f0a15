/*
 * Holds one concrete pile section, chosen by child element: straight, extended foot, extended top,
 * or extended at both top and foot. Each property with no matching element stays null.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbMngSecConcretePile
    {
        #region Attributes
        [XmlElement("StbSecStraight")]
        public StbSecConcretePileStrait Straight { get; set; }
        [XmlElement("StbSecExtended_Foot")]
        public StbSecExtended_Foot ExFt { get; set; }
        [XmlElement("StbSecExtended_Top")]
        public StbSecExtended_Top ExTop { get; set; }
        [XmlElement("StbSecExtended_Top_Foot")]
        public StbSecExtended_Top_Foot ExTopFoot { get; set; }
        #endregion
        #region Constructor
        #endregion
        #region Methods
        #endregion
    }
}
