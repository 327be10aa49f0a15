/*
 * Opening reinforcement bar group for a slab, adding a position attribute; with no constructor, a
 * missing pos reads as X_TOP.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// 開口補強筋
    /// </summary>
    public class StbSecOpen_Slab : AbstStbInfBarOpen
    {
        public enum EnumBarOpenSlabPosition
        {
            X_TOP, X_BOTTOM, Y_TOP, Y_BOTTOM, DIAGONAL_TOP, DIAGONAL_BOTTOM
        }
        [XmlAttribute("pos")]
        public EnumBarOpenSlabPosition Position { get; set; }
    }
}
