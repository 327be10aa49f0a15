using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// ST-Bridgeコンクリート断面　床板断面　ストレート断面
    /// </summary>
    public class StbSecConcreteSlabStrait
    {
        #region Attributes
        /// <summary>
        /// ST-Bridgeコンクリート断面　床板断面　ストレート断面
        /// </summary>
        /// <param name="depth">床板厚</param>
        [XmlAttribute("depth")]
        public double Depth { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Slab thickness stays 0.0 if the depth attribute is missing.
        /// </summary>
        public StbSecConcreteSlabStrait()
        {
            Depth = 0.0;
        }
        #endregion
        #region Methods
        #endregion
    }
}
