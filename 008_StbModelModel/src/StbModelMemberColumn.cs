/*
 * Describes a column between a bottom and a top node: rotation, offsets, extra thicknesses, joint
 * values, structure kind and end conditions as attributes. Each joint kind is kept in an ignored
 * enum property and carried in the XML by a string property. That string's getter returns null for
 * NULL, so the attribute is left out. Its setter parses the text back and falls to NULL on
 * failure.
 */
using System;
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbModelMemberColumn : StbModelMemberAbst
    {
        #region EnuType
        public enum EnumKindStructureClm
        {
            RC = 0,
            S = 1,
            SRC = 2,
            CFT = 3
        }
        public enum EnumConditionClm
        {
            FIX = 0,
            PIN = 1
        }
        /// <summary>
        /// NULL must stay the zero member: a new column and a failed parse both land on it, and it
        /// is the value that suppresses the attribute.
        /// </summary>
        public enum EnumKindJointClm
        {
            NULL = 0,
            BOLT = 1,
            WBOLT = 2,
            WELD = 3
        }
        #endregion

        /// <summary>
        /// Structure kind defaults to RC. Both joint kinds start as NULL, so neither kind_joint
        /// attribute is written until one is set.
        /// </summary>
        public StbModelMemberColumn()
        {
            BottomNodeId = 0;
            TopNodeId = 0;
            Rotate = 0;
            StructureKind = EnumKindStructureClm.RC;
        }

        #region XMLPropertyObject
        [XmlAttribute("idNode_bottom")]
        public int BottomNodeId
        {
            get;
            set;
        }

        [XmlAttribute("idNode_top")]
        public int TopNodeId
        {
            get;
            set;
        }

        [XmlAttribute("rotate")]
        public double Rotate
        {
            get;
            set;
        }

        [XmlAttribute("offset_X")]
        public double OffsetX
        {
            get;
            set;
        }

        [XmlAttribute("offset_Y")]
        public double OffsetY
        {
            get;
            set;
        }

        [XmlAttribute("thickness_ex_start_X")]
        public double StartThickX
        {
            get;
            set;
        }
        [XmlAttribute("thickness_ex_end_X")]
        public double EndThickX
        {
            get;
            set;
        }

        [XmlAttribute("thickness_ex_start_Y")]
        public double StartThickY
        {
            get;
            set;
        }
        [XmlAttribute("thickness_ex_end_Y")]
        public double EndThickY
        {
            get;
            set;
        }

        [XmlAttribute("joint_top")]
        public double TopJoint
        {
            get;
            set;
        }

        [XmlAttribute("joint_bottom")]
        public double BottomJoint
        {
            get;
            set;
        }

        [XmlAttribute("kind_structure")]
        public EnumKindStructureClm StructureKind
        {
            get;
            set;
        }

        [XmlAttribute("condition_bottom")]
        public EnumConditionClm BottomCondition
        {
            get;
            set;
        }

        [XmlAttribute("condition_top")]
        public EnumConditionClm TopCondition
        {
            get;
            set;
        }

        [XmlAttribute("kind_joint_top")]
        public string TopJointKindString
        {
            get 
            {
                // Returning null makes XmlSerializer skip the attribute, so a NULL kind writes no
                // kind_joint_top, while WELD is written as "WELD".
                string Ret = null;
                if (TopJointKind != EnumKindJointClm.NULL)
                {
                    Ret = TopJointKind.ToString();
                }
                return Ret;
            }
            set
            {
                // TryParse outputs the default NULL when parsing fails, and matching is case
                // sensitive, so "weld" stores NULL. A digit string such as "2" parses as the
                // numeric value and gives WBOLT.
                EnumKindJointClm tmp = EnumKindJointClm.NULL;
                Enum.TryParse<EnumKindJointClm>(value, out tmp);
                TopJointKind = tmp;
            }
        }
        /// <summary>
        /// Not serialized directly; TopJointKindString carries this value.
        /// </summary>
        [XmlIgnore]
        public EnumKindJointClm TopJointKind
        {
            get;
            set;
        }

        [XmlAttribute("kind_joint_bottom")]
        public string BottomJointKindString
        {
            get
            {
                string Ret = null;
                if (BottomJointKind != EnumKindJointClm.NULL)
                {
                    Ret = BottomJointKind.ToString();
                }
                return Ret;
            }
            set
            {
                // Same parsing as the top joint kind: unknown or wrong-case text stores NULL.
                EnumKindJointClm tmp = EnumKindJointClm.NULL;
                Enum.TryParse<EnumKindJointClm>(value, out tmp);
                BottomJointKind = tmp;

            }
        }
        [XmlIgnore]
        public EnumKindJointClm BottomJointKind
        {
            get;
            set;
        }
        #endregion
    }
}
