/*
 * Maps a column between a bottom and a top node to XML attributes: node ids, rotation, offsets,
 * extra thicknesses, joints, end conditions and structure kind. Optional enum values are bound
 * through string wrappers, while the enums themselves are XmlIgnore. StbPosts derives from it.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
    public class StbColumn : AbstStbMember {
		/// <summary>
		/// When an attribute is missing on read, the value set here stays, so a column without
		/// kind_structure reads as RC. BottomCondition and TopCondition are not set and start at
		/// FIX.
		/// </summary>
		public StbColumn() {
			BottomNodeId = 0;
			TopNodeId = 0;
			Rotate = 0;
			StructureKind = EnumKindStructureClm.RC;
		}

		[XmlAttribute("idNode_bottom")]
		public int BottomNodeId { get; set; }
		[XmlAttribute("idNode_top")]
		public int TopNodeId { get; set; }
		[XmlAttribute("rotate")]
		public double Rotate { get; set; }
		/// <summary>
		/// The offset, thickness and joint doubles have no null form, so each is written even when
		/// it is 0.
		/// </summary>
		[XmlAttribute("offset_X")]
		public double OffsetX { get; set; }
		[XmlAttribute("offset_Y")]
		public double OffsetY { get; set; }
		[XmlAttribute("offset_bottom_X")]
		public double OffsetBottomX { get; set; }
		[XmlAttribute("offset_bottom_Y")]
		public double OffsetBottomY { get; set; }
		[XmlAttribute("offset_bottom_Z")]
		public double OffsetBottomZ { get; set; }
		[XmlAttribute("offset_top_X")]
		public double OffsetTopX { get; set; }
		[XmlAttribute("offset_top_Y")]
		public double OffsetTopY { get; set; }
		[XmlAttribute("offset_top_Z")]
		public double OffsetTopZ { get; set; }
		[XmlAttribute("thickness_ex_start_X")]
		public double StartThickX { get; set; }
		[XmlAttribute("thickness_ex_end_X")]
		public double EndThickX { get; set; }
		[XmlAttribute("thickness_ex_start_Y")]
		public double StartThickY { get; set; }
		[XmlAttribute("thickness_ex_end_Y")]
		public double EndThickY { get; set; }
		[XmlAttribute("joint_top")]
		public double TopJoint { get; set; }
		[XmlAttribute("joint_bottom")]
		public double BottomJoint { get; set; }
		[XmlAttribute("kind_structure")]
		public EnumKindStructureClm StructureKind { get; set; }

		#region Enum
        /// <summary>
        /// 剛接条件
        /// </summary>
		public enum EnumConditionClm {
            /// <summary>
            /// 固定
            /// </summary>
			FIX,
            /// <summary>
            /// ピン
            /// </summary>
			PIN
		}

		/// <summary>
		/// 柱脚条件
		/// </summary>
		[XmlAttribute("condition_bottom")]
		public EnumConditionClm BottomCondition { get; set; }
		/// <summary>
		/// 柱頭条件
		/// </summary>
		[XmlAttribute("condition_top")]
		public EnumConditionClm TopCondition { get; set; }

		/// <summary>
		/// 接合条件・使用部材名
		/// </summary>
		public enum EnumKindJointClm {
			/// <summary>
			/// NULL is member 0, the default, and means no joint kind; the string wrappers turn it
			/// into an omitted attribute.
			/// </summary>
			NULL,BOLT,WBOLT,WELD
		}

		/// <summary>
		/// Returns null for NULL so kind_joint_top is left out; TopJointKind itself never appears
		/// in the XML.
		/// </summary>
		[XmlAttribute("kind_joint_top")]
		public string TopJointKindString {
			get {
				string rtn = null;
				if(TopJointKind != EnumKindJointClm.NULL) {
					rtn = TopJointKind.ToString();
				} return rtn;
			} set {
				// Enum.TryParse is case-sensitive and yields the default, NULL, on failure. So
				// "WELD" gives WELD, but "weld" or an empty value gives NULL, and a numeric string
				// such as "3" gives the member with that value, WELD.
				EnumKindJointClm kind = EnumKindJointClm.NULL;
				System.Enum.TryParse(value,out kind);
				TopJointKind = kind;
			}
		}
		[XmlIgnore]
		public EnumKindJointClm TopJointKind { get; set; }

		/// <summary>
		/// Same mapping as kind_joint_top, applied to the bottom end.
		/// </summary>
		[XmlAttribute("kind_joint_bottom")]
		public string BottomJointKindString {
			get {
				string rtn = null;
				if(BottomJointKind != EnumKindJointClm.NULL) {
					rtn = BottomJointKind.ToString();
				} return rtn;
			} set {
				EnumKindJointClm kind = EnumKindJointClm.NULL;
				System.Enum.TryParse(value,out kind);
				BottomJointKind = kind;
			}
		}
		[XmlIgnore]
		public EnumKindJointClm BottomJointKind { get; set; }

		/// <summary>
		/// There is no NULL member here, so kind_structure is always written, by name.
		/// </summary>
		public enum EnumKindStructureClm {
			RC,S,SRC,CFT
		}
		#endregion
	}
}
