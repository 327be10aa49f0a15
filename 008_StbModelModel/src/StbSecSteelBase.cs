/*
 * Base for steel section entries, holding shape, main strength and web strength as text
 * attributes. Shape and main strength start empty and are always written, while web strength stays
 * null and is omitted until it is set.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbSecSteelBase
    {
        public StbSecSteelBase()
        {
            Shape = "";
            MainStrength = "";
        }

        #region XMLPropertyObject

        [XmlAttribute(AttributeName = "shape")]
        public string Shape { get; set; }
        [XmlAttribute(AttributeName = "strength_main")]
        public string MainStrength { get; set; }
        [XmlAttribute(AttributeName = "strength_web")]
        public string WebStrength { get; set; }

        #endregion
    }
}
