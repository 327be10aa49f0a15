using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// パラペットの辺筋
    /// </summary>
    public class StbSecParapetEdge : StbLstBar
    {
        /// <summary>
        /// An unset Pos keeps its first member, VERTICAL_START.
        /// </summary>
        [XmlAttribute("pos")]
        public EnumPos Pos { get; set; }

        public enum EnumPos
        {
            /// <summary>
            /// 始端面鉛直
            /// </summary>
            VERTICAL_START,
            /// <summary>
            /// 終端面鉛直
            /// </summary>
            VERTICAL_END,
            /// <summary>
            /// 下端
            /// </summary>
            HORIZONTAL_BOTTOM,
            /// <summary>
            /// 天端
            /// </summary>
            HORIZONTAL_TOP
        }

        /// <summary>
        /// Written as the count attribute; an unset value is written as 0.
        /// </summary>
        [XmlAttribute("count")]
        public int _Count { get; set; }


    }
}
