/*
 * Brace member record whose properties map one-to-one onto XML attributes of its element, with
 * enums written by member name, such as condition_start="PIN". The constructor sets both node ids
 * and rotate to 0 and kind_structure to S, so an unset brace serializes with those values. Flag
 * stays out of the XML.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	public class StbBrace : AbstStbMember
	{
		public enum EnumKindStructureBrace
		{
			RC,
			S,
			SRC
		}

		public enum EnumConditionBrace
		{
			FIX,
			PIN
		}

		public enum EnumFutureBrace
		{
			TENSION,
			COMPRESSION
		}

		public enum EnumKindJointBrace
		{
			BOLT,
			WBOLT,
			WELD
		}

		/// <summary>
		/// Offsets, joint values and end conditions are not set here and keep their type defaults:
		/// 0 for doubles, and for enums the first member, which is FIX, TENSION or BOLT.
		/// </summary>
		public StbBrace()
		{
			StartNodeId = 0;
			EndNodeId = 0;
			Rotate = 0;
			StructureKind = EnumKindStructureBrace.S;
		}
		[XmlAttribute("rotate")]
		public double Rotate { get; set; }

		[XmlAttribute("idNode_start")]
		public int StartNodeId { get; set; }
		[XmlAttribute("idNode_end")]
		public int EndNodeId { get; set; }

		[XmlAttribute("kind_structure")]
		public EnumKindStructureBrace StructureKind { get; set; }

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

		[XmlAttribute("condition_start")]
		public EnumConditionBrace StartCondition { get; set; }

		[XmlAttribute("condition_end")]
		public EnumConditionBrace EndCondition { get; set; }

		[XmlAttribute("future_brace")]
		public EnumFutureBrace BraceFuture { get; set; }

		[XmlAttribute("joint_start")]
		public double StartJoint { get; set; }

		[XmlAttribute("joint_end")]
		public double EndJoint { get; set; }

		[XmlAttribute("kind_joint_start")]
		public EnumKindJointBrace StartJointKind { get; set; }

		[XmlAttribute("kind_joint_end")]
		public EnumKindJointBrace EndJointKind { get; set; }

		/// <summary>
		/// Kept only in memory, so a deserialized brace always has Flag false.
		/// </summary>
		[XmlIgnore]
		public bool Flag { get; set; }
	}
}
