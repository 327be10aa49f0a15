/*
 * Composite column steel entry with pos and build_up_shape attributes plus five optional child
 * elements, one for each shape class. It does not derive from StbSecSteelBase, so it has no shape
 * or strength attributes of its own.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	[XmlType("StbSecSteelColumn_SRC")]
	public class StbSecSteelColumn_SRC
	{

		public enum EnumPosClmSRCSteel
		{
			ALL,
			BOTTOM,
			CENTER,
			TOP
		}

		public enum EnumShape
		{
			H,
			BOX,
			PIPE,
			CROSS,
			T
		}

		public StbSecSteelColumn_SRC()
		{
			Position = EnumPosClmSRCSteel.ALL;
            BuildUpShape = EnumShape.H;
		}

		[XmlAttribute("pos")]
		public EnumPosClmSRCSteel Position { get; set; }

		[XmlAttribute("build_up_shape")]
		public EnumShape BuildUpShape { get; set; }

		/// <summary>
		/// Each shape property starts null, and XmlSerializer omits a null element, so only
		/// assigned shapes appear. BuildUpShape, which defaults to H, is set independently of which
		/// shape element is filled.
		/// </summary>
		[XmlElement("StbSecColumn_SRC_ShapeH")]
		public StbSecColumn_SRC_ShapeH ShapeH { get; set; }
		[XmlElement("StbSecColumn_SRC_ShapeBox")]
		public StbSecColumn_SRC_ShapeBox ShapeBox { get; set; }
		[XmlElement("StbSecColumn_SRC_ShapePipe")]
		public StbSecColumn_SRC_ShapePipe ShapePipe { get; set; }
		[XmlElement("StbSecColumn_SRC_ShapeCross")]
		public StbSecColumn_SRC_ShapeCross ShapeCross { get; set; }
		[XmlElement("StbSecColumn_SRC_ShapeT")]
		public StbSecColumn_SRC_ShapeT ShapeT { get; set; }
	}

	public class StbLstSecSteelClmSRC : List<StbSecSteelColumn_SRC> { }
}
