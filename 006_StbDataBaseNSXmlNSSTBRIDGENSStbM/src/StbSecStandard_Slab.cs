using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// Standard slab layout: twelve positions covering short and long direction, top and bottom,
    /// each at the support end, middle end or middle centre. It has no constructor, so a missing
    /// pos yields SHORT_TOP_COLUMN.
    /// </summary>
    public class StbSecStandard_Slab : AbstStbInfBar
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge　床版断面情報(標準配筋)　中子筋配筋位置
        /// </summary>
        public enum EnumPosition
        {
            /// <summary>
            /// 短辺方向上端　支端
            /// </summary>
            SHORT_TOP_COLUMN,
            /// <summary>
            /// 短辺方向上端　中間部端
            /// </summary>
            SHORT_TOP_MID_END,
            /// <summary>
            /// 短辺方向上端　中間部中央
            /// </summary>
            SHORT_TOP_MID_CENTER,
            /// <summary>
            /// 短辺方向下端　支端
            /// </summary>
            SHORT_BOTTOM_COLUMN,
            /// <summary>
            /// 短辺方向下端　中間部端
            /// </summary>
            SHORT_BOTTOM_MID_END,
            /// <summary>
            /// 短辺方向下端　中間部中央
            /// </summary>
            SHORT_BOTTOM_MID_CENTER,
            /// <summary>
            /// 長辺方向上端　支端
            /// </summary>
            LONG_TOP_COLUMN,
            /// <summary>
            /// 長辺方向上端　中間部端
            /// </summary>
            LONG_TOP_MID_END,
            /// <summary>
            /// 長辺方向上端　中間部中央
            /// </summary>
            LONG_TOP_MID_CENTER,
            /// <summary>
            /// 長辺方向下端　支端
            /// </summary>
            LONG_BOTTOM_COLUMN,
            /// <summary>
            /// 長辺方向下端　中間部端
            /// </summary>
            LONG_BOTTOM_MID_END,
            /// <summary>
            /// 長辺方向下端　中間部中央
            /// </summary>
            LONG_BOTTOM_MID_CENTER
        }

        /// <summary>
        /// 中子筋配筋位置
        /// </summary>
        [XmlAttribute("pos")]
        public EnumPosition Position { get; set; }
        #endregion
        #region Constructor
        #endregion
        #region Methods
        #endregion
    }
}
