/*
 * Describes an opening by section id, plan position, X and Y lengths, and rotation, with
 * StbLstOpen as its list type. It does not derive from AbstStbModel and has no id or name of its
 * own.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
    public class StbOpen {
		public StbOpen() {
			SectionId = 0;
			PositionX = 0;
			PositionY = 0;
			LengthX = 0;
			LengthY = 0;
			Rotate = 0;
		}

		[XmlAttribute("id_section")]
        public int SectionId { get; set; }
		[XmlAttribute("position_X")]
        public double PositionX { get; set; }
		[XmlAttribute("position_Y")]
        public double PositionY { get; set; }
		[XmlAttribute("length_X")]
        public double LengthX { get; set; }
		[XmlAttribute("length_Y")]
        public double LengthY { get; set; }
		[XmlAttribute("rotate")]
		public double Rotate { get; set; }
    }

	/// <summary>
	/// Named List&lt;StbOpen&gt; with nothing added.
	/// </summary>
	public class StbLstOpen : List<StbOpen> {
	}
}
