/*
 * Composite column steel described by two attribute groups suffixed H and T, each with a shape
 * name, strengths and offsets; the T group has a single offset_T rather than an X/Y pair.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	public class StbSecColumn_SRC_ShapeT
	{

		public enum EnumTypeDirectionFigT
		{
			T1,
			T2,
			T3,
			T4
		}

		/// <summary>
		/// DirectionType is not set here, so it starts at T1, the zero value. Web strengths remain
		/// null and are omitted from the XML until assigned.
		/// </summary>
		public StbSecColumn_SRC_ShapeT()
		{
			FigH = "";
			FigT = "";
			MainStrengthH = "";
			MainStrengthT = "";
		}

		[XmlAttribute("direction_type")]
		public EnumTypeDirectionFigT DirectionType { get; set; }

		[XmlAttribute("shape_H")]
		public string FigH { get; set; }

		[XmlAttribute("shape_T")]
		public string FigT { get; set; }

		[XmlAttribute("strength_main_H")]
		public string MainStrengthH { get; set; }

		[XmlAttribute("strength_web_H")]
		public string WebStrengthH { get; set; }

		[XmlAttribute("offset_HX")]
		public double OffsetHX { get; set; }

		[XmlAttribute("offset_HY")]
		public double OffsetHY { get; set; }

		[XmlAttribute("strength_main_T")]
		public string MainStrengthT { get; set; }

		[XmlAttribute("strength_web_T")]
		public string WebStrengthT { get; set; }

		[XmlAttribute("offset_T")]
		public double OffsetT { get; set; }

	}
}
