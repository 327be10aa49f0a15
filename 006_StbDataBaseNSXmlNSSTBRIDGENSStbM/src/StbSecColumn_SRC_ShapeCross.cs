/*
 * Composite column steel described by two attribute groups suffixed X and Y, each with its own
 * shape name, strengths and a pair of offsets. Shape names and main strengths start empty, so they
 * are always written. The web strengths stay null and are omitted until assigned, and the four
 * offsets default to 0.
 */
using System.Xml.Serialization;
namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	public class StbSecColumn_SRC_ShapeCross
	{
		public StbSecColumn_SRC_ShapeCross()
		{
			StlFigX = "";
			StlFigY = "";
			MainStrengthX = "";
			MainStrengthY = "";
		}

		[XmlAttribute("shape_X")]
		public string StlFigX { get; set; }

		[XmlAttribute("shape_Y")]
		public string StlFigY { get; set; }

		[XmlAttribute("strength_main_X")]
		public string MainStrengthX { get; set; }

		[XmlAttribute("strength_main_Y")]
		public string MainStrengthY { get; set; }

		[XmlAttribute("strength_web_X")]
		public string WebStrengthX { get; set; }

		[XmlAttribute("strength_web_Y")]
		public string WebStrengthY { get; set; }

		[XmlAttribute("offset_XX")]
		public double OffsetXX { get; set; }

		[XmlAttribute("offset_XY")]
		public double OffsetXY { get; set; }

		[XmlAttribute("offset_YX")]
		public double OffsetYX { get; set; }

		[XmlAttribute("offset_YY")]
		public double OffsetYY { get; set; }
	}
}
