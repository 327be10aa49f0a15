using System.Xml.Serialization;

namespace StbModel.Model
{
    /// <summary>
    /// Steel column section. Position defaults to TOP here, while beams and braces default to ALL.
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
            Position = EnumPosClmSteel.TOP;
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
