/*
 * Beam steel section entry that adds a pos attribute. Position defaults to ALL, its zero member,
 * and is written by name; START, CENTER, END, HAUNCH_S and HAUNCH_E are the other choices.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbSecSteelBeam : StbSecSteelBase
    {
        public enum EnumPosBeamSteel
        {
            ALL = 0,
            START = 1,
            CENTER = 2,
            END = 3,
            HAUNCH_S = 4,
            HAUNCH_E = 5
        }

        public StbSecSteelBeam()
        {
            Position = EnumPosBeamSteel.ALL;
        }

        #region XMLPropertyObject

        [XmlAttribute(AttributeName = "pos")]
        public EnumPosBeamSteel Position
        {
            get;
            set;
        }
        #endregion
    }
}
