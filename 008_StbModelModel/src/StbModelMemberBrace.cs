/*
 * Describes a brace between two nodes: rotation, structure kind, start and end conditions,
 * BraceFuture, joint values and joint kinds, with every enum written by member name. Unlike column
 * and girder, the joint kinds have no NULL member and no string wrapper, so a default brace writes
 * BOLT and FIX at both ends.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbModelMemberBrace : StbModelMemberAbst
    {
        #region EnuType
        public enum EnumKindStructureBrace
        {
            RC = 0,
            S = 1,
            SRC = 2
        }
        public enum EnumConditionBrace
        {
            FIX = 0,
            PIN = 1
        }

        public enum EnumFutureBrace
        {
            TENSION = 0,
            COMPRESSION = 1
        }
        public enum EnumKindJointBrace
        {
            BOLT = 0,
            WBOLT = 1,
            WELD = 2
        }
        #endregion

        /// <summary>
        /// Structure kind defaults to S here, whereas column and girder default to RC. The
        /// conditions, BraceFuture and the joint kinds keep their zero members: FIX, TENSION and
        /// BOLT.
        /// </summary>
        public StbModelMemberBrace()
        {
            StartNodeId = 0;
            EndNodeId = 0;
            Rotate = 0;
            StructureKind = EnumKindStructureBrace.S;
        }

        #region XMLPropertyObject
        [XmlAttribute("rotate")]
        public double Rotate
        {
            get;
            set;
        }


        [XmlAttribute("idNode_start")]
        public int StartNodeId
        {
            get;
            set;
        }

        [XmlAttribute("idNode_end")]
        public int EndNodeId
        {
            get;
            set;
        }

        [XmlAttribute("kind_structure")]
        public EnumKindStructureBrace StructureKind
        {
            get;
            set;
        }

        [XmlAttribute("condition_start")]
        public EnumConditionBrace StartCondition
        {
            get;
            set;
        }

        [XmlAttribute("condition_end")]
        public EnumConditionBrace EndCondition
        {
            get;
            set;
        }

        [XmlAttribute("future_brace")]
        public EnumFutureBrace BraceFuture
        {
            get;
            set;
        }

        [XmlAttribute("joint_start")]
        public double StartJoint
        {
            get;
            set;
        }

        [XmlAttribute("joint_end")]
        public double EndJoint
        {
            get;
            set;
        }

        [XmlAttribute("kind_joint_start")]
        public EnumKindJointBrace StartJointKind
        {
            get;
            set;
        }

        [XmlAttribute("kind_joint_end")]
        public EnumKindJointBrace EndJointKind
        {
            get;
            set;
        }

        /// <summary>
        /// Excluded from the XML, so the flag reads false after deserializing and is lost on a
        /// save-and-load round trip.
        /// </summary>
        [XmlIgnore]
        public bool Flag
        {
            get;
            set;
        }

        #endregion
    }
}
