/*
 * Rectangular concrete beam section given by width and depth attributes; StbMngSecConcreteBeam
 * holds it when a StbSecStraight element appears.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecConcreteBeamStraight
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge 梁断面　長方形梁断面
        /// </summary>
        /// <param name="width">梁幅</param>
        /// <param name="depth">梁成</param>
        [XmlAttribute("width")]
        public double Width { get; set; }
        [XmlAttribute("depth")]
        public double Depth { get; set; }

        #endregion
        #region Constructor
        /// <summary>
        /// A missing attribute leaves that size at 0.0.
        /// </summary>
        public StbSecConcreteBeamStraight()
        {
            Width = 0.0;
            Depth = 0.0;
        }

        #endregion
        #region Methods
        #endregion
    }
}
