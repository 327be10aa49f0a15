/*
 * Haunched slab section given by a base depth, a center depth and a haunch length, each read as an
 * XML attribute.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// ST-Bridgeコンクリート断面　床版断面　ハンチ断面
    /// </summary>
    public class StbSecHaunch
    {
        #region Attributes

        /// <summary>
        /// ST-Bridgeコンクリート断面　床版断面　ハンチ断面
        /// </summary>
        /// <param name="depthBase">基部せい</param>
        /// <param name="depthCenter">中央部せい</param>
        /// <param name="lengthHaunch">ハンチ長さ</param>

        [XmlAttribute("depth_base")]
        public double BaseDepth { get; set; }
        [XmlAttribute("depth_center")]
        public double CenterDepth { get; set; }
        [XmlAttribute("length_haunch")]
        public double HaunchLength { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// All three values start at 0.0, so a missing attribute yields zero for that value.
        /// </summary>
        public StbSecHaunch()
        {
            BaseDepth = 0.0;
            CenterDepth = 0.0;
            HaunchLength = 0.0;
        }

        #endregion
        #region Methods
        #endregion
    }
}
