/*
 * Maps a footing placed on one node to XML attributes: rotation, plan offsets, bottom level, and
 * extra thicknesses on each side, top and bottom.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
	public class StbFooting : AbstStbFooting {
		/// <summary>
		/// Only NodeId and Rotate are zeroed explicitly. The other doubles also start at 0 and, as
		/// value types, are always written.
		/// </summary>
		public StbFooting() {
			NodeId = 0;
			Rotate = 0;
		}

		[XmlAttribute("idNode")]
		public int NodeId { get; set; }
		[XmlAttribute("rotate")]
		public double Rotate { get; set; }
		[XmlAttribute("offset_X")]
		public double OffsetX { get; set; }
		[XmlAttribute("offset_Y")]
		public double OffsetY { get; set; }
		[XmlAttribute("level_bottom")]
		public double BottomLevel { get; set; }
		[XmlAttribute("thickness_ex_start_X")]
		public double StartThickX { get; set; }
		[XmlAttribute("thickness_ex_end_X")]
		public double EndThickX { get; set; }
		[XmlAttribute("thickness_ex_start_Y")]
		public double StartThickY { get; set; }
		[XmlAttribute("thickness_ex_end_Y")]
		public double EndThickY { get; set; }
		[XmlAttribute("thickness_ex_top")]
		public double TopThick { get; set; }
		[XmlAttribute("thickness_ex_bottom")]
		public double BottomThick { get; set; }
	}
}
