/*
 * Pipe steel entry of a composite column section: shape name, encase_type defaulting to ENCASED,
 * main strength and X/Y offsets. It has no web strength attribute. Fig and MainStrength start
 * empty, so they are written even when unset.
 */
using System.Xml.Serialization;
namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	public class StbSecColumn_SRC_ShapePipe
	{
		public enum EnumTypeEncaseFigPipe
		{
			ENCASED,
			ENCASEDANDINFILLED
		}

		public StbSecColumn_SRC_ShapePipe()
		{
			Fig = "";
			EncaseType = EnumTypeEncaseFigPipe.ENCASED;
			MainStrength = "";
		}

		[XmlAttribute("shape")]
		public string Fig { get; set; }
		[XmlAttribute("encase_type")]
		public EnumTypeEncaseFigPipe EncaseType { get; set; }

		[XmlAttribute("strength_main")]
		public string MainStrength { get; set; }

		[XmlAttribute("offset_X")]
		public double OffsetX { get; set; }

		[XmlAttribute("offset_Y")]
		public double OffsetY { get; set; }
	}
}
