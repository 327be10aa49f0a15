using System.Xml.Serialization;

namespace StbModel.Model
{
    /// <summary>
    /// Steel column section. Position defaults to ALL, as for beams and braces.
    /// </summary>
    public class StbSecSteelClm : StbSecSteelBase
    {
        public enum EnumPosClmSteel
        {
            ALL = 0,
            BOTTOM = 1,
            CENTER = 2,
            TOP = 3
        }

        public StbSecSteelClm()
        {
            Position = EnumPosClmSteel.ALL;
        }

        #region XMLPropertyObject

        [XmlAttribute(AttributeName = "pos")]
        public EnumPosClmSteel Position
        {
            get;
            set;
        }

        #endregion
    }
}
