/*
 * Opening bar record for a wall, whose "pos" gives the direction as vertical, horizontal or
 * diagonal, alongside the members of AbstStbInfBarOpen.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// This class declares no constructor, so a missing "pos" reads as VERTICAL, the enum's zero
    /// value.
    /// </summary>
    public class StbSecOpen_Wall : AbstStbInfBarOpen
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge間開口筋断面情報：配置方向
        /// </summary>
        public enum EnumBarOpenWallPosition
        {
            /// <summary>
            /// 鉛直方向
            /// </summary>
            VERTICAL,
            /// <summary>
            /// 水平方向
            /// </summary>
            HORIZONTAL,
            /// <summary>
            /// 斜め方向
            /// </summary>
            DIAGONAL
        }

        /// <summary>
        /// ST-Bridge間開口筋断面情報：配置方向
        /// </summary>
        [XmlAttribute("pos")]
        public EnumBarOpenWallPosition Position { get; set; }
        #endregion
        #region Constructor
        #endregion
        #region Methods
        #endregion
    }
}
