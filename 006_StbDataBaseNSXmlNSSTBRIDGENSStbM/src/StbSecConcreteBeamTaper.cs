/*
 * Tapered concrete beam section whose width and depth are given separately at the start and the
 * end, each from its own XML attribute. StbMngSecConcreteBeam holds it when a StbSecTaper element
 * appears.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecConcreteBeamTaper
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge梁断面　テーパー断面
        /// </summary>
        /// <param name="depthStart">始端部せい</param>
        /// <param name="widthStart">始端部幅</param>
        /// <param name="depthEnd">終端部せい</param>
        /// <param name="widthEnd">終端部幅</param>
        [XmlAttribute("width_start")]
        public double StartWidth { get; set; }
        [XmlAttribute("width_end")]
        public double EndWidth { get; set; }
        [XmlAttribute("depth_start")]
        public double StartDepth { get; set; }
        [XmlAttribute("depth_end")]
        public double EndDepth { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Absent attributes leave zero; the order of these assignments differs from the
        /// declaration order but has no effect.
        /// </summary>
        public StbSecConcreteBeamTaper()
        {
            StartDepth = 0.0;
            StartWidth = 0.0;
            EndDepth = 0.0;
            EndWidth = 0.0;
        }
        #endregion
        #region Methods
        #endregion
    }
}
