/*
 * Circular column bar record for columns whose bars differ between base and top. It adds a "pos"
 * attribute to the inherited same-section counts.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecCircle_Column_Not_Same : StbSecCircle_Column_Same
    {
        #region Attributes
        /// <summary>
        /// ST-Brigde円形断面柱筋情報(部位別違い)位置列挙型
        /// </summary>
        public enum EnumPosClmRound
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
        /// 位置
        /// </summary>
        [XmlAttribute("pos")]
        public EnumPosClmRound Position { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// BASE is also the zero value, so a missing "pos" reads as the base.
        /// </summary>
        public StbSecCircle_Column_Not_Same()
        {
            Position = EnumPosClmRound.BASE;
        }
        #endregion
        #region Methods
        #endregion
    }

}
