using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// One-way slab bar entry; pos selects main or distribution bars, top or bottom, plus
    /// REFRACTORY.
    /// </summary>
    public class StbSec1Way_Slab : AbstStbInfBar
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge　床版断面情報(一方向スラブ)　中子筋配筋位置
        /// </summary>
        public enum EnumPosBarSlab1Way
        {
            /// <summary>
            /// 主鉄筋上端
            /// </summary>
            MAIN_TOP,
            /// <summary>
            /// 主鉄筋下端
            /// </summary>
            MAIN_BOTTOM,
            /// <summary>
            /// 配力筋上端
            /// </summary>
            TRANSVERS_TOP,
            /// <summary>
            /// 配力筋下端
            /// </summary>
            TRANSVERS_BOTTOM,
            /// <summary>
            /// 耐火中子筋
            /// </summary>
            REFRACTORY
        }


        /// <summary>
        /// 中子筋配筋位置
        /// </summary>
        [XmlAttribute("pos")]
        public EnumPosBarSlab1Way Position { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// MAIN_TOP is member zero, so this matches the value produced when pos is absent.
        /// </summary>
        public StbSec1Way_Slab()
        {
            Position = EnumPosBarSlab1Way.MAIN_TOP;
        }
        #endregion
        #region Methods
        #endregion
    }
}
