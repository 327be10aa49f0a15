using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// The column default is TOP, unlike the ALL default used by beams, braces and composite
    /// columns.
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
			Position = EnumPosClmSteel.TOP;
	    }

	    [XmlAttribute("pos")]
	    public EnumPosClmSteel Position { get; set; }
    }
    public class StbLstSecSteelClm : List<StbSecSteelClm> { }
}
