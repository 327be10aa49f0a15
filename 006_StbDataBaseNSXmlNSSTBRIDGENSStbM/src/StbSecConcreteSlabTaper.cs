/*
 * Tapered concrete slab section with a depth at the base and a depth at the tip, each read from
 * its own XML attribute.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// ST-Bridgeコンクリート断面　床版断面　テーパー断面
    /// </summary>
    public class StbSecConcreteSlabTaper
    {
        #region Attributes
        /// <summary>
        /// ST-Bridgeコンクリート断面　床版断面　テーパー断面
        /// </summary>

        /// <param name="depthBase">基部せい</param>
        /// <param name="depthTip">先端部せい</param>
        [XmlAttribute("depth_base")]
        public double BaseDepth { get; set; }
        [XmlAttribute("depth_tip")]
        public double TipDepth { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Both depths start at 0.0, so a missing attribute yields zero for that end.
        /// </summary>
        public StbSecConcreteSlabTaper()
        {
            BaseDepth = 0.0;
            TipDepth = 0.0; ;
        }

        #endregion
        #region Methods
        #endregion
    }
}
