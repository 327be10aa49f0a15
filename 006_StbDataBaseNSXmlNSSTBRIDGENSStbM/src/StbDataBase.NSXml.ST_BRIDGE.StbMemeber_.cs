using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// パラペット
    /// </summary>
    public class StbParapet : AbstStbMember
    {
        /// <summary>
        /// 開始節点番号
        /// </summary>
        [XmlAttribute("idNode_start")]
        public int IdNode_Start { get; set; }


        /// <summary>
        /// 終了節点番号
        /// </summary>
        [XmlAttribute("idNode_end")]
        public int IdNode_End { get; set; }


        /// <summary>
        /// パラペットの構造種別
        /// </summary>
        [XmlAttribute("kind_structure")]
        public EmKindStructureParapet Kind_Structure { get; set; }

        /// <summary>
        /// パラペットの配置種別
        /// </summary>
        [XmlAttribute("kind_layout")]
        public EmKindLayoutParapet Kind_Layout { get; set; }

        /// <summary>
        /// パラペットの方向
        /// </summary>
        [XmlAttribute("direction")]
        public EmDirectionParapet Direction { get; set; }


        /// <summary>
        /// パラペットの梁芯からの偏心距離
        /// </summary>
        [XmlAttribute("offset")]
        public double Offset { get; set; }


        /// <summary>
        /// パラペットのレベル
        /// </summary>
        [XmlAttribute("level")]
        public double Level { get; set; }


        /// <summary>
        /// XmlSerializer writes the member name as the attribute text; a file value that matches no
        /// member fails deserialisation.
        /// </summary>
        public enum EmDirectionParapet
        {
            /// <summary>
             /// なし
             /// </summary>
            NULL,
            /// <summary>
            /// 右
            /// </summary>
            R,
            /// <summary>
            /// 左
            /// </summary>
            L,
        }

        /// <summary>
        /// A non-nullable enum that is never set keeps its first member, so an unset layout is
        /// written as NULL.
        /// </summary>
        public enum EmKindLayoutParapet
        {
            /// <summary>
            /// なし
            /// </summary>
            NULL,
            /// <summary>
            /// 大梁芯
            /// </summary>
            ON_GIRDER,
            /// <summary>
            /// 小梁芯
            /// </summary>
            ON_BEAM,
            /// <summary>
            /// 床芯
            /// </summary>
            ON_SLAB,
        }

        /// <summary>
        /// RC is the only member, so the default value of Kind_Structure is always RC.
        /// </summary>
        public enum EmKindStructureParapet
        {
            /// <summary>
            /// RC
            /// </summary>
            RC,
        }
    }
}
