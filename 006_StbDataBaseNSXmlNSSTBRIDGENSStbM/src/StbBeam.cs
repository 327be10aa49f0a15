/*
 * Beam model that adds no members to StbGirder; only its class name differs.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	public class StbBeam : StbGirder
	{
		public StbBeam()
		{
		}

	}
}
