using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// ST-Bridgeコンクリート断面	梁断面
    /// </summary>
    [XmlType("StbSecConcreteBeam")]
    public class StbMngSecConcreteBeam
    {
        #region Attributes
        /// <summary>
        /// 長方形梁断面
        /// </summary>
        [XmlElement("StbSecStraight")]
        public StbSecConcreteBeamStraight BeamStraight { get; set; }

        /// <summary>
        /// テーパー断面
        /// </summary>
        [XmlElement("StbSecTaper")]
        public StbSecConcreteBeamTaper BeamTaper { get; set; }

        /// <summary>
        /// ハンチ断面
        /// </summary>
        [XmlElement("StbSecHaunch")]
        public StbSecConcreteBeamHaunch BeamHaunch { get; set; }

        #endregion
        #region Constructor
        #endregion
        #region Methods
        #endregion
    }
}
