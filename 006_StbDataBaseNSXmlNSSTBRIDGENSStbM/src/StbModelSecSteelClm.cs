using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// The column default is ALL, as for beams, braces and composite columns.
    /// </summary>
    public class StbSecSteelClm : StbSecSteelBase
    {
	    public enum EnumPosClmSteel
	    {
		    ALL,
		    BOTTOM,
		    CENTER,
		    TOP
	    }
	    public StbSecSteelClm()
	    {
			Position = EnumPosClmSteel.ALL;
	    }

	    [XmlAttribute("pos")]
	    public EnumPosClmSteel Position { get; set; }
    }
    public class StbLstSecSteelClm : List<StbSecSteelClm> { }
}
