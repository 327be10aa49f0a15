/*
 * Tip bars of a parapet with a side position; the count attribute maps to LongSideCount, and a
 * missing pos reads as SHORT_SIDE.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// パラペットの先端筋
    /// </summary>
    public class StbSecParapetTip : StbLstBar
    {
        [XmlAttribute("pos")]
        public EnumPos Pos { get; set; }

        public enum EnumPos
        {
            SHORT_SIDE,
            LONG_SIDE
        }

        [XmlAttribute("count")]
        public int LongSideCount { get; set; }
    }
}
