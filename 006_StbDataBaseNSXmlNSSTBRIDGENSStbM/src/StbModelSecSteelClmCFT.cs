/*
 * Column section subtype with no extra members; it inherits StbSecSteelClm's attributes, including
 * pos defaulting to ALL.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	public class StbSecSteelClmCFT : StbSecSteelClm
	{
	}

	public class StbLstSecSteelClmCFT : List<StbSecSteelClmCFT> { }
}
