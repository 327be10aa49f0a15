/*
 * One bar-diameter and bar-grade pair, listed under StbCommon; both attributes start non-null, so
 * they are written even when never set.
 */
using System.Xml.Serialization;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbExtensions;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbCommon
{
    /// <summary>
    /// 鉄筋の強度
    /// </summary>
    public class StbReinforcement_Strength
    {
        public StbReinforcement_Strength()
        {
            D = "";
            SD = "";
        }
        [XmlAttribute("D")]
        public string D { get; set; }

        [XmlAttribute("SD")]
        public string SD { get; set; }
    }
}
