/*
 * Pile bar record for piles whose bars differ between head and base. It has every StbSecPile_Same
 * attribute plus a "pos" of TOP or BOTTOM.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecPile_Top_Bottom : StbSecPile_Same
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge　杭断面情報(同一でない)　配置位置
        /// </summary>
        public enum EnumBarPileTopBottomPosition
        {
            /// <summary>
            /// 頭部
            /// </summary>
            TOP,
            /// <summary>
            /// 基部
            /// </summary>
            BOTTOM
        }


        /// <summary>
        /// 配置筋位置
        /// </summary>
        [XmlAttribute("pos")]
        public EnumBarPileTopBottomPosition Position { get; set; }
        #endregion
        #region Constructor
        public StbSecPile_Top_Bottom()
        {
            // A missing "pos" reads as BOTTOM, not as the enum's zero value TOP.
            Position = EnumBarPileTopBottomPosition.BOTTOM;
        }
        #endregion
        #region Methods
        #endregion
    }
}
