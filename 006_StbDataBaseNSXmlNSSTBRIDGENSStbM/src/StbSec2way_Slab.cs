/*
 * Bar record for a two-way slab. Its "pos" attribute names the short or long span and the top or
 * bottom layer; strength, diameter and pitch come from AbstStbInfBar.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSec2Way_Slab : AbstStbInfBar
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge　ニ方向スラブ断面情報 
        /// </summary>
        public enum EnumPosBarSlab2Way
        {
            /// <summary>
            /// 短辺方向上端
            /// </summary>
            SHORT_TOP,
            /// <summary>
            /// 短辺方向下端
            /// </summary>
            SHORT_BOTTOM,
            /// <summary>
            /// 長辺方向上端
            /// </summary>
            LONG_TOP,
            /// <summary>
            /// 長辺方向下端
            /// </summary>
            LONG_BOTTOM
        }


        /// <summary>
        /// 中子筋配筋位置
        /// </summary>
        [XmlAttribute("pos")]
        public EnumPosBarSlab2Way Position { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Without a "pos" attribute the record reads as LONG_BOTTOM, which is set here, rather
        /// than as the enum's zero value SHORT_TOP.
        /// </summary>
        public StbSec2Way_Slab()
        {
            Position = EnumPosBarSlab2Way.LONG_BOTTOM;
        }
        #endregion
        #region Methods
        #endregion
    }
}
