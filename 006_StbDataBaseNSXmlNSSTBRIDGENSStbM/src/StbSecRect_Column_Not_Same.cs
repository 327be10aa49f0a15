/*
 * Rectangular column bar record for columns whose bars differ by end. It adds a "pos" of base or
 * top to the inherited same-section counts.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecRect_Column_Not_Same : StbSecRect_Column_Same
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge長方形断面柱主筋断面情報　配置
        /// </summary>
        public enum EnumPosClmRect
        {
            /// <summary>
            /// 基部
            /// </summary>
            BASE,
            /// <summary>
            /// 頭部
            /// </summary>
            TOP
        }


        /// <summary>
        /// 配置位置
        /// </summary>
        [XmlAttribute("pos")]
        public EnumPosClmRect Position { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// BASE is also the enum's zero value, so a missing "pos" reads as the base.
        /// </summary>
        public StbSecRect_Column_Not_Same()
        {
            Position = EnumPosClmRect.BASE;
        }
        #endregion
        #region Methods
        #endregion
    }
}
