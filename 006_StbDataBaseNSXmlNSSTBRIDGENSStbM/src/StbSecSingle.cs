/*
 * Bar record for a single layer of bars, with a "pos" of vertical or horizontal over
 * AbstStbInfBar's strength, diameter and pitch; StbLstBarSingle collects these records.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
     public class StbSecSingle : AbstStbInfBar
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge筋継手断面寸法：配置
        /// </summary>
        public enum EnumPosBarSingle
        {
            /// <summary>
            /// 鉛直
            /// </summary>
            VERTICAL,
            /// <summary>
            /// 水平
            /// </summary>
            HORIZONTAL
        }

        /// <summary>
        /// ST-Bridge筋継手断面寸法：配置
        /// </summary>
        [XmlAttribute("pos")]
        public EnumPosBarSingle Position { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// A missing "pos" reads as HORIZONTAL, not as the enum's zero value VERTICAL.
        /// </summary>
        public StbSecSingle()
        {
            Position = EnumPosBarSingle.HORIZONTAL;
        }
        #endregion
        #region Methods
        #endregion
    }
}
