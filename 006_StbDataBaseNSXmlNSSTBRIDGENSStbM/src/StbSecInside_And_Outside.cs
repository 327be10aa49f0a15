using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// Wall bar entry that has two attributes: pos picks the direction and face, and pos2 picks the
    /// region along the member.
    /// </summary>
    public class StbSecInside_And_Outside : AbstStbInfBar
    {
        #region Attributes
        /// <summary>
        /// ST-Brigde筋継手断面寸法(内外)：配置
        /// </summary>
        public enum EnumPosBarWallDoubleNet2
        {
            /// <summary>
            /// 鉛直外側
            /// </summary>
            VERTICAL_OUTSIDE,
            /// <summary>
            /// 鉛直内側
            /// </summary>
            VERTICAL_INSIDE,
            /// <summary>
            /// 水平外側
            /// </summary>
            HORIZONTAL_OUTSIDE,
            /// <summary>
            /// 水平内側
            /// </summary>
            HORIZONTAL_INSIDE
        }
        /// <summary>
        /// ALL means one entry covers every region; the other values split the member into top or
        /// start, middle, and bottom or end.
        /// </summary>
        public enum EnumPos2
        {
            /// <summary>
            /// 全て
            /// </summary>
            ALL, 
            /// <summary>
            /// 上{頭}部または始端部
            /// </summary>
            TOP_START,
            /// <summary>
            /// 中間部
            /// </summary>
            MIDDLE,
            /// <summary>
            /// 下(基)部または終端部
            /// </summary>
            BOTTOM_END
        }
          
        /// <summary>
        /// ST-Bridge筋継手断面寸法(内外)：配置
        /// </summary>
        [XmlAttribute("pos")]
        public EnumPosBarWallDoubleNet2 Position { get; set; }

        /// <summary>
        /// ST-Bridge筋継手断面寸法(内外)：位置
        /// </summary>
        [XmlAttribute("pos2")]
        public EnumPos2 Pos2 { get; set; }

        #endregion
        #region Constructor
        /// <summary>
        /// Without pos, an entry defaults to HORIZONTAL_INSIDE; without pos2 it defaults to ALL.
        /// </summary>
        public StbSecInside_And_Outside()
        {
            Position = EnumPosBarWallDoubleNet2.HORIZONTAL_INSIDE;
            Pos2 = EnumPos2.ALL;
        }
        #endregion
        #region Methods
        #endregion
    }
}
