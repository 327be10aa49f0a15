/*
 * Brace steel section entry that adds a pos attribute. Position defaults to ALL and is written by
 * name; BOTTOM, CENTER and TOP are the alternatives.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbSecSteelBrace : StbSecSteelBase
    {
        public enum EnumPosBraceSteel
        {
            ALL = 0,
            BOTTOM = 1,
            CENTER = 2,
            TOP = 3
        }

        public StbSecSteelBrace()
        {
            Position = EnumPosBraceSteel.ALL;
        }

        #region XMLPropertyObject

        [XmlAttribute(AttributeName = "pos")]
        public EnumPosBraceSteel Position
        {
            get;
            set;
        }
        #endregion
    }
}
