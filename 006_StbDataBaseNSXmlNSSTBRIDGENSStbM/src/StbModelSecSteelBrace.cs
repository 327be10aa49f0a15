/*
 * Brace steel section that adds a pos attribute taken from ALL, BOTTOM, CENTER and TOP, defaulting
 * to ALL; StbLstSecSteelBrace collects these entries.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecSteelBrace : StbSecSteelBase
    {
		public enum EnumPosBraceSteel
		{
			ALL,
			BOTTOM,
			CENTER,
			TOP
		}

		public StbSecSteelBrace()
		{
			Position = EnumPosBraceSteel.ALL;
		}

	    [XmlAttribute("pos")]
	    public EnumPosBraceSteel Position { get; set; }
    }
    public class StbLstSecSteelBrace : List<StbSecSteelBrace> { }
}
