/*
 * Steel section base record plus its list type. Shape and MainStrength start empty, so they are
 * written as empty attributes, whereas WebStrength starts null and is left out until set.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecSteelBase
    {
	    public StbSecSteelBase()
	    {
		    Shape = "";
		    MainStrength = "";
	    }

	    [XmlAttribute("shape")]
	    public string Shape { get; set; }

	    [XmlAttribute("strength_main")]
	    public string MainStrength { get; set; }

	    [XmlAttribute("strength_web")]
	    public string WebStrength { get; set; }
    }
    public class StbLstSecSteelBase : List<StbSecSteelBase> { }
}
