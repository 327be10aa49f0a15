/*
 * Circular concrete column section whose diameter comes from the "D" attribute.
 * StbMngSecConcreteClm holds it as roundClm, and a missing D reads as 0.0.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecConcreteClmRound
    {
        #region Attributes
        /// <summary>
        /// ST-Bridgeコンクリート断面　柱断面　円形断面
        /// </summary>
        /// <param name="D">直径</param>
        [XmlAttribute("D")]
        public double Diameter { get; set; }

        #endregion
        #region Constructor
        public StbSecConcreteClmRound()
        {
            Diameter = 0.0;
        }
        #endregion
        #region Methods
        #endregion
    }
}
