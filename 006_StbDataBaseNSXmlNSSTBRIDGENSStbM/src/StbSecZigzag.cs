/*
 * Zigzag bar record with a "pos" of vertical or horizontal over AbstStbInfBar's strength, diameter
 * and pitch; StbLstBarZigzag collects these records.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecZigzag : AbstStbInfBar
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge筋継手断面寸法(ジグザグ筋)：配置
        /// </summary>
        public enum EnumPosBarZigzag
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
        /// ST-Bridge筋継手断面寸法(ジグザグ筋)：配置
        /// </summary>
        [XmlAttribute("pos")]
        public EnumPosBarZigzag Position { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// A missing "pos" reads as HORIZONTAL, not as the enum's zero value VERTICAL.
        /// </summary>
        public StbSecZigzag()
        {
            Position = EnumPosBarZigzag.HORIZONTAL;
        }
        #endregion
        #region Methods
        #endregion
    }
}
