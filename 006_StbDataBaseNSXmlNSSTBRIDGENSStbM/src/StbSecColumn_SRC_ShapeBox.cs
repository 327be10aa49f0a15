/*
 * Box steel entry of a composite column section, carrying shape name, encase_type, strengths and
 * X/Y offsets. Shape and MainStrength start empty and are always written, and encase_type defaults
 * to ENCASED. WebStrength is written only once set, and the offsets default to 0.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	public class StbSecColumn_SRC_ShapeBox
	{

		public enum EnumTypeEncaseFigBox
		{
			ENCASED,
			ENCASEDANDINFILLED
		}
		public StbSecColumn_SRC_ShapeBox()
		{
			Shape = "";
			EncaseType = EnumTypeEncaseFigBox.ENCASED;
			MainStrength = "";
		}
		[XmlAttribute("shape")]
		public string Shape { get; set; }

		[XmlAttribute("encase_type")]
		public EnumTypeEncaseFigBox EncaseType { get; set; }

		[XmlAttribute("strength_main")]
		public string MainStrength { get; set; }

		[XmlAttribute("strength_web")]
		public string WebStrength { get; set; }

		[XmlAttribute("offset_X")]
		public double OffsetX { get; set; }

		[XmlAttribute("offset_Y")]
		public double OffsetY { get; set; }
	}
}
