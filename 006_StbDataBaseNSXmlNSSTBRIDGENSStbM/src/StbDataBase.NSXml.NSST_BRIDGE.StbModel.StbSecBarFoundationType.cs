/*
 * Base of the footing bar-group types; each subclass constructor runs this one before setting its
 * position default.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public abstract class AbstStbInfBarFnd
    {
        public AbstStbInfBarFnd()
        {
            // BarStrength stays null here, so its attribute is left out on write unless set.
            BarD = "";
            Count = 0;
        }
        /// <summary>
        /// 鉄筋強度種別
        /// </summary>
        [XmlAttribute("strength")]
        public string BarStrength { get; set; }
        /// <summary>
        /// 鉄筋径
        /// </summary>
        [XmlAttribute("D")]
        public string BarD { get; set; }
        /// <summary>
        /// 本数
        /// </summary>
        [XmlAttribute("count")]
        public int Count { get; set; }
    }
}
