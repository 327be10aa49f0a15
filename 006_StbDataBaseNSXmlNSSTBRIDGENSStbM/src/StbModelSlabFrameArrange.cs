/*
 * Pairs a node id with a pattern id; StbSlabFrames writes StbLstSlabFrameArrange as its
 * StbSlabFrameArranges array.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	[XmlType("StbSlabFrameArrange")]
	public class StbSlabFrameArrange
	{
		[XmlAttribute("idNode")]
		public int NodeId { get; set; }

		[XmlAttribute("id_pattern")]
		public int PatternId { get; set; }
	}

	[XmlType("StbSlabFrameArranges")]
	public class StbLstSlabFrameArrange : List<StbSlabFrameArrange> { }
}
