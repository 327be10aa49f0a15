/*
 * Maps a girder spanning a start node and an end node to XML attributes: rotation, offsets, level,
 * extra thicknesses, haunches, joints, end conditions and structure kind. Each optional enum pairs
 * an XmlIgnore enum property with a string wrapper bound to the attribute. The wrapper returns
 * null for the NULL member so the attribute is dropped, and falls back to NULL on text it cannot
 * parse. isFoundation uses a similar bool-to-text wrapper; code should set the enum and bool
 * properties, not the wrappers.
 */
using System;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
	public class StbGirder : AbstStbMember {
		/// <summary>
		/// These values stay when their attributes are missing on read. Because isFoundation starts
		/// false, every new girder writes isFoundation="False".
		/// </summary>
		public StbGirder() {
			StartNodeId = 0;
			EndNodeId = 0;
			Rotate = 0;
			StructureKind = EnumKindStructureGirder.RC;
			isFoundation = false;
		}

		[XmlAttribute("rotate")]
		public double Rotate { get; set; }

		[XmlAttribute("idNode_start")]
		public int StartNodeId { get; set; }
		[XmlAttribute("idNode_end")]
		public int EndNodeId { get; set; }

		/// <summary>
		/// Convert.ToBoolean accepts "True" or "False" in any case and throws FormatException for
		/// text such as "1" or "yes", which aborts deserialization.
		/// </summary>
		[XmlAttribute("isFoundation")]
		public string isFoundationString {
			get { return Convert.ToString(isFoundation); }
			set { isFoundation = Convert.ToBoolean(value); }
		}
		[XmlIgnore]
		public bool isFoundation { get; set; }
		/// <summary>
		/// The plain doubles from here down have no null form, so each is written even when it is
		/// 0.
		/// </summary>
		[XmlAttribute("offset")]
		public double Offset { get; set; }
		[XmlAttribute("level")]
		public double Level { get; set; }
		[XmlAttribute("offset_start_X")]
		public double Offset_Start_X { get; set; }
		[XmlAttribute("offset_start_Y")]
		public double Offset_Start_Y { get; set; }
		[XmlAttribute("offset_start_Z")]
		public double Offset_Start_Z { get; set; }
		[XmlAttribute("offset_end_X")]
		public double Offset_End_X { get; set; }
		[XmlAttribute("offset_end_Y")]
		public double Offset_End_Y { get; set; }
		[XmlAttribute("offset_end_Z")]
		public double Offset_End_Z { get; set; }
		[XmlAttribute("thickness_ex_top")]
		public double TopThick { get; set; }
		[XmlAttribute("thickness_ex_bottom")]
		public double BottomThick { get; set; }
		[XmlAttribute("thickness_ex_right")]
		public double RightThick { get; set; }
		[XmlAttribute("thickness_ex_left")]
		public double LeftThick { get; set; }
		[XmlAttribute("haunch_start")]
		public double StartHaunch { get; set; }
		[XmlAttribute("haunch_end")]
		public double EndHaunch { get; set; }
		[XmlAttribute("joint_start")]
		public double StartJoint { get; set; }
		[XmlAttribute("joint_end")]
		public double EndJoint { get; set; }
		[XmlAttribute("kind_structure")]
		public EnumKindStructureGirder StructureKind { get; set; }

		/// <summary>
		/// With no NULL member, kind_structure is always written by name, and RC is kept when the
		/// attribute is missing.
		/// </summary>
		public enum EnumKindStructureGirder { RC, S, SRC }

		/// <summary>
		/// NULL is value 0, the default, and means no condition; a failed Enum.TryParse also yields
		/// it.
		/// </summary>
		public enum EnumConditionGirder { NULL, FIX, PIN }

		/// <summary>
		/// Public so that XmlSerializer writes and reads condition_start.
		/// </summary>
		[XmlAttribute("condition_start")]
		public string _StartCondition {
			get {
				// An unset condition gives null, so the attribute is omitted.
				if(StartCondition != EnumConditionGirder.NULL) {
					return StartCondition.ToString();
				} return null;
			} set {
				// A missing attribute never calls this setter, so StartCondition stays NULL. Text
				// that TryParse rejects, such as lower-case "fix", also lands on NULL.
				EnumConditionGirder con = EnumConditionGirder.NULL;
				Enum.TryParse(value,out con);
				StartCondition = con;
			}
		}
		[XmlIgnore]
		public EnumConditionGirder StartCondition { get; set; }

		/// <summary>
		/// Public like the start condition, so condition_end is serialized as well.
		/// </summary>
		[XmlAttribute("condition_end")]
		public string _EndCondition {
			get {
				if(EndCondition != EnumConditionGirder.NULL) {
					return EndCondition.ToString();
				} return null;
			} set {
				// Parses like the start condition: "PIN" gives PIN and "Pin" gives NULL.
				EnumConditionGirder con = EnumConditionGirder.NULL;
				Enum.TryParse(value,out con);
				EndCondition = con;
			}
		}
		[XmlIgnore]
		public EnumConditionGirder EndCondition { get; set; }

		/// <summary>
		/// The haunch kinds follow the same rule, with NULL meaning the attribute is absent.
		/// </summary>
		public enum EnumKindHaunchGirder { NULL, SLOPE, DROP }

		[XmlAttribute("kind_haunch_start")]
		public string StartHaunchKindString {
			get {
				string tmp = null;
				if(StartHaunchKind != EnumKindHaunchGirder.NULL) {
					tmp = StartHaunchKind.ToString();
				} return tmp;
			} set {
				// A failed parse yields NULL, so an unrecognized kind_haunch_start reads as no
				// haunch kind.
				EnumKindHaunchGirder hunch = EnumKindHaunchGirder.NULL;
				Enum.TryParse(value,out hunch);
				StartHaunchKind = hunch;
			}
		}
		[XmlIgnore]
		public EnumKindHaunchGirder StartHaunchKind { get; set; }

		[XmlAttribute("kind_haunch_end")]
		public string EndHaunchKindString {
			get {
				string tmp = null;
				if(EndHaunchKind != EnumKindHaunchGirder.NULL) {
					tmp = EndHaunchKind.ToString();
				} return tmp;
			} set {
				EnumKindHaunchGirder hunch = EnumKindHaunchGirder.NULL;
				Enum.TryParse(value,out hunch);
				EndHaunchKind = hunch;
			}
		}
		[XmlIgnore]
		public EnumKindHaunchGirder EndHaunchKind { get; set; }

		/// <summary>
		/// Members after NULL run from 1, so a numeric string such as "2" parses to RIGHT.
		/// </summary>
		public enum EnumTypeHaunchHGirder { NULL, BOTH, RIGHT, LEFT }

		/// <summary>
		/// Public, so type_haunch_H is serialized; NULL omits it.
		/// </summary>
		[XmlAttribute("type_haunch_H")]
		public string _HaunchTypeH {
			get {
				if(HaunchTypeH != EnumTypeHaunchHGirder.NULL) {
					return HaunchTypeH.ToString();
				} return null;
			} set {
				EnumTypeHaunchHGirder typeH = EnumTypeHaunchHGirder.NULL;
				Enum.TryParse(value,out typeH);
				HaunchTypeH = typeH;
			}
		}
		[XmlIgnore]
		public EnumTypeHaunchHGirder HaunchTypeH { get; set; }

		/// <summary>
		/// Here "3" would parse to BOTTOM, and anything unparseable to NULL.
		/// </summary>
		public enum EnumTypeHaunchVGirder { NULL, BOTH, TOP, BOTTOM }

		/// <summary>
		/// Public, so type_haunch_V is serialized; NULL omits it.
		/// </summary>
		[XmlAttribute("type_haunch_V")]
		public string _HaunchTypeV {
			get {
				if(HaunchTypeV != EnumTypeHaunchVGirder.NULL) {
					return HaunchTypeV.ToString();
				} return null;
			} set {
				EnumTypeHaunchVGirder typeV = EnumTypeHaunchVGirder.NULL;
				Enum.TryParse(value,out typeV);
				HaunchTypeV = typeV;
			}
		}
		[XmlIgnore]
		public EnumTypeHaunchVGirder HaunchTypeV { get; set; }

		/// <summary>
		/// Same names as the column's EnumKindJointClm but a separate type, so values cannot be
		/// assigned between the two without a cast.
		/// </summary>
		public enum EnumKindJointGirder { NULL, BOLT, WBOLT, WELD }

		/// <summary>
		/// Returns null for NULL so kind_joint_start is left out; on read, a failed parse gives
		/// NULL.
		/// </summary>
		[XmlAttribute("kind_joint_start")]
		public string StartJointKindString {
			get {
				string tmp = null;
				if(StartJointKind != EnumKindJointGirder.NULL) {
					tmp = StartJointKind.ToString();
				} return tmp;
			} set {
				EnumKindJointGirder joint = EnumKindJointGirder.NULL;
				Enum.TryParse(value,out joint);
				StartJointKind = joint;
			}
		}
		[XmlIgnore]
		public EnumKindJointGirder StartJointKind { get; set; }

		/// <summary>
		/// Same mapping as kind_joint_start, applied to the end joint.
		/// </summary>
		[XmlAttribute("kind_joint_end")]
		public string EndJointKindString {
			get {
				string tmp = null;
				if(EndJointKind != EnumKindJointGirder.NULL) {
					tmp = EndJointKind.ToString();
				} return tmp;
			} set {
				EnumKindJointGirder joint = EnumKindJointGirder.NULL;
				Enum.TryParse(value,out joint);
				EndJointKind = joint;
			}
		}
		[XmlIgnore]
		public EnumKindJointGirder EndJointKind { get; set; }

		/// <summary>
		/// Joint ids are plain ints with no wrapper, so 0 is written when no joint id is set.
		/// </summary>
		[XmlAttribute("joint_id_start")]
		public int Joint_Id_Start { get; set; }
		[XmlAttribute("joint_id_end")]
		public int Joint_Id_End { get; set; }
	}
}
