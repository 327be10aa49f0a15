/*
 * H-steel entry of a composite column section with a direction_type of H or I, defaulting to H.
 * Fig and StrengthMain start empty and are always written as shape and strength_main. StrengthWeb
 * stays null and is left out until set.
 */
using System.Xml.Serialization;
namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	public class StbSecColumn_SRC_ShapeH
	{

		public enum EnumTypeDirectionFigH
		{
			H,
			I
		}

		public StbSecColumn_SRC_ShapeH()
		{
			DirectionType = EnumTypeDirectionFigH.H;
			Fig = "";
			StrengthMain = "";
		}

		[XmlAttribute("direction_type")]
		public EnumTypeDirectionFigH DirectionType { get; set; }

		[XmlAttribute("shape")]
		public string Fig { get; set; }

		[XmlAttribute("strength_main")]
		public string StrengthMain { get; set; }

		[XmlAttribute("strength_web")]
		public string StrengthWeb { get; set; }

		[XmlAttribute("offset_X")]
		public double OffsetX { get; set; }

		[XmlAttribute("offset_Y")]
		public double OffsetY { get; set; }
	}
}
