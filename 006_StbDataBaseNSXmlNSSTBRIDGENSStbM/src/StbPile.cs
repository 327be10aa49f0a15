/*
 * Maps a pile on one node to XML attributes: structure kind, plan offsets, top level, and overall,
 * head and foot lengths.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
    public class StbPile : AbstStbMember {
		/// <summary>
		/// StructureKind has no NULL member, so it is always written, and a pile read without
		/// kind_structure keeps the RC set here.
		/// </summary>
		public StbPile() {
			NodeId = 0;
			StructureKind = EnumKindStructurePile.RC;
        }

        /// <summary>
        /// 0：ＲＣ、１：Ｓ、２：ＳＲＣ
        /// </summary>
        public enum EnumKindStructurePile {
            RC, S, SRC
        }

		[XmlAttribute("idNode")]
		public int NodeId { get; set; }
		[XmlAttribute("kind_structure")]
		public EnumKindStructurePile StructureKind { get; set; }
		[XmlAttribute("offset_X")]
		public double OffsetX { get; set; }
		[XmlAttribute("offset_Y")]
		public double OffsetY { get; set; }
		[XmlAttribute("level_top")]
		public double TopLevel { get; set; }
		[XmlAttribute("length_all")]
		public double AllLength { get; set; }
		[XmlAttribute("length_head")]
		public double HeadLength { get; set; }
		[XmlAttribute("length_foot")]
		public double FootLength { get; set; }
	}
}
