/*
 * Straight concrete pile section with a single diameter from the "D" attribute.
 * StbMngSecConcretePile holds it as Straight, and a missing D reads as 0.0.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecConcretePileStrait
    {
        #region Attributes
        /// <summary>
        /// ST-Bridgeコンクリート断面　杭断面　ストレート杭断面
        /// </summary>
        /// <param name="D">直径</param>
        [XmlAttribute("D")]
        public double Diameter { get; set; }
        #endregion
        #region Constructor
        public StbSecConcretePileStrait()
        {
            Diameter = 0.0;
        }
        #endregion
        #region Methods
        #endregion
    }
}
