/*
 * Haunched concrete beam section given by width and depth at the start, center and end, each read
 * from its own XML attribute. StbMngSecConcreteBeam holds it in BeamHaunch when a StbSecHaunch
 * element appears.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecConcreteBeamHaunch
    {
        #region Attributes

        /// <summary>
        /// ST-Bridge梁断面　ハンチ断面
        /// </summary>
        /// <param name="widthStart">始端部幅</param>
        /// <param name="depthStart">始端部せい</param>
        /// <param name="widthCenter">中央部幅</param>
        /// <param name="depthCenter">中央部せい</param>
        /// <param name="widthEnd">終端部幅</param>
        /// <param name="depthEnd">終端部せい</param>

        [XmlAttribute("width_start")]
        public double StartWidth { get; set; }
        [XmlAttribute("depth_start")]
        public double StartDepth { get; set; }
        [XmlAttribute("width_center")]
        public double CenterWidth { get; set; }
        [XmlAttribute("depth_center")]
        public double CenterDepth { get; set; }
        [XmlAttribute("width_end")]
        public double EndWidth { get; set; }
        [XmlAttribute("depth_end")]
        public double EndDepth { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// All six sizes start at 0.0. An element that leaves one out therefore yields zero for
        /// that size rather than an error, so code that divides by a width or depth can meet a
        /// zero.
        /// </summary>
        public StbSecConcreteBeamHaunch()
        {
            StartWidth = 0.0;
            StartDepth = 0.0;
            CenterWidth = 0.0;
            CenterDepth = 0.0;
            EndWidth = 0.0;
            EndDepth = 0.0;
        }
        #endregion
        #region Methods
        #endregion
    }
}
