/*
 * Beam steel section that adds a pos attribute, written as an enum name such as START or HAUNCH_E
 * and defaulting to ALL; StbLstSecSteelBeam holds these entries as a list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecSteelBeam : StbSecSteelBase
    {
		public enum EnumPosBeamSteel
		{
			ALL,
			START,
			CENTER,
			END,
			HAUNCH_S,
			HAUNCH_E
		}

		public StbSecSteelBeam()
		{
			Position = EnumPosBeamSteel.ALL;
		}

	    [XmlAttribute("pos")]
	    public EnumPosBeamSteel Position { get; set; }
    }
    public class StbLstSecSteelBeam : List<StbSecSteelBeam> { }
}
