using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// One-way slab variant that splits main bars into base-end and tip-end, each top or bottom.
    /// </summary>
    public class StbSec1Way_Slab_2 : AbstStbInfBar
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge　床版断面情報(一方向スラブ)　中子筋配筋位置3_3
        /// </summary>
        public enum EnumPosBarSlab1Way2
        {
            /// <summary>
            /// 主鉄筋(支端)上端
            /// </summary>
            MAIN_BASE_TOP,
            /// <summary>
            /// 主鉄筋(支端)下端
            /// </summary>
            MAIN_BASE_BOTTOM,
            /// <summary>
            /// 主鉄筋(先端)上端
            /// </summary>
            MAIN_TIP_TOP,
            /// <summary>
            /// 主鉄筋(先端)下端
            /// </summary>
            MAIN_TIP_BOTTOM,
            /// <summary>
            /// 配力筋上端
            /// </summary>
            TRANSVERS_TOP,
            /// <summary>
            /// 配力筋下端
            /// </summary>
            TRANSVERS_BOTTOM
        }


        /// <summary>
        /// 中子筋配筋位置
        /// </summary>
        [XmlAttribute("pos")]
        public EnumPosBarSlab1Way2 Position { get; set; }
        #endregion
        #region Constructor
        public StbSec1Way_Slab_2()
        {
            // The constructor runs before attributes are read, so a missing pos leaves
            // MAIN_BASE_BOTTOM rather than member zero.
            Position = EnumPosBarSlab1Way2.MAIN_BASE_BOTTOM;
        }
        #endregion
        #region Methods
        #endregion
    }
}
