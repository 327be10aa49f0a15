using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// One-way slab variant whose positions exclude REFRACTORY.
    /// </summary>
    public class StbSec1Way_Slab_1 : AbstStbInfBar
    {
        #region Attributes
        /// <summary>
        /// The XML enum names must match these member names exactly; renaming a member breaks
        /// reading.
        /// </summary>
        public enum EnumPosBarSlab1Way1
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
            TRANSVERS_BOTTOM
        }
        /// <summary>
        /// ST-Bridge　床版断面情報(一方向スラブ)　中子筋配筋位置
        /// </summary>

        /// <summary>
        /// 中子筋配筋位置
        /// </summary>
        [XmlAttribute("pos")]
        public EnumPosBarSlab1Way1 Position { get; set; }
        #endregion
        #region Constructor
        public StbSec1Way_Slab_1()
        {
            // The default differs from the enum's zero value. A new instance starts at
            // MAIN_BOTTOM, but deserializing without pos also stays MAIN_BOTTOM because the
            // constructor runs first.
            Position = EnumPosBarSlab1Way1.MAIN_BOTTOM;
        }
        #endregion
        #region Methods
        #endregion
    }
}
