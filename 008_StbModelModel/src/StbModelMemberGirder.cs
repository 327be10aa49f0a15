/*
 * Describes a girder between a start and an end node. It holds rotation, a foundation flag,
 * offset, level, extra thicknesses on four sides, haunch and joint values per end, structure kind,
 * end conditions, haunch kinds and types, and joint kinds. Each optional enum has a NULL zero
 * member and lives in an ignored property, while a string property does the XML work. The getter
 * turns NULL into null so the attribute is omitted, and the setter parses text, storing NULL when
 * parsing fails. The foundation flag is a bool carried the same way by a string attribute.
 */
using System;
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbModelMemberGirder : StbModelMemberAbst
    {
        #region Enumerate
        public enum EnumKindStructureGirder 
        {
            RC = 0,
            S = 1,
            SRC = 2
        }

        /// <summary>
        /// NULL means no condition was given. It must stay the zero member, because a new girder
        /// and a failed parse both hold it.
        /// </summary>
        public enum EnumConditionGirder
        {
            NULL = 0,
            FIX = 1,
            PIN = 2
        }
        /// <summary>
        /// As with conditions, NULL is the unset value: its wrapper returns null, so the attribute
        /// is never written for it.
        /// </summary>
        public enum EnumTypeHaunchHGirder
        {
            NULL = 0,
            BOTH = 1,
            RIGHT = 2,
            LEFT = 3
        }

        public enum EnumTypeHaunchVGirder
        {
            NULL = 0,
            BOTH = 1,
            TOP = 2,
            BOTTOM = 3
        }

        /// <summary>
        /// NULL is the unset haunch kind, and it suppresses kind_haunch_start or kind_haunch_end.
        /// </summary>
        public enum EnumKindHaunchGirder
        {
            NULL = 0,
            SLOPE = 1,
            DROP = 2
        }
		
		/// <summary>
		/// NULL marks an unset joint kind; the other members are written by name.
		/// </summary>
		public enum EnumKindJointGirder
        {
            NULL = 0,
            BOLT = 1,
            WBOLT = 2,
            WELD = 3
        }
        #endregion

        /// <summary>
        /// Structure kind defaults to RC and IsFoundation to false, so a new girder writes
        /// isFoundation="false". Every optional enum starts as NULL and is left out of the XML.
        /// </summary>
        public StbModelMemberGirder()
        {
            StartNodeId = 0;
            EndNodeId = 0;
            Rotate = 0;
            StructureKind = EnumKindStructureGirder.RC;
            IsFoundation = false;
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

        /// <summary>
        /// Unlike the enum wrappers, this getter never returns null, so isFoundation is written on
        /// every save, as "true" or "false".
        /// </summary>
        [XmlAttribute("isFoundation")]
        public string IsFoundationString
        {
            get 
            {
                string Ret = "true";
                if (IsFoundation == false)
                {
                    Ret = "false";
                }
                return Ret;
            }
            set
            {
                // The comparison lowercases the text first, so "TRUE" and "True" set the flag. Any
                // other text, including "1", sets it to false.
                if (value.ToLower() == "true")
                {
                    IsFoundation = true;
                }
                else
                {
                    IsFoundation = false;
                }
            }
        }
        /// <summary>
        /// Kept out of the XML; IsFoundationString carries this value instead.
        /// </summary>
        [XmlIgnore]
        public bool IsFoundation
        {
            get;set;
        }

        [XmlAttribute("offset")]
        public double Offset
        {
            get;
            set;
        }

        [XmlAttribute("level")]
        public double Level
        {
            get;
            set;
        }

        [XmlAttribute("thickness_ex_top")]
        public double TopThick
        { 
            get; 
            set; 
        }
        [XmlAttribute("thickness_ex_bottom")]
        public double BottomThick
        {
            get;
            set;
        }
        [XmlAttribute("thickness_ex_right")]
        public double RightThick
        {
            get;
            set;
        }
        [XmlAttribute("thickness_ex_left")]
        public double LeftThick
        {
            get;
            set;
        }
        [XmlAttribute("haunch_start")]
        public double StartHaunch
        {
            get;
            set;
        }

        [XmlAttribute("haunch_end")]
        public double EndHaunch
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

        [XmlAttribute("kind_structure")]
        public EnumKindStructureGirder StructureKind
        {
            get;
            set;
        }

        /// <summary>
        /// XML form of StartCondition: NULL gives null, so condition_start is omitted, while PIN is
        /// written as "PIN".
        /// </summary>
        [XmlAttribute("condition_start")]
        public string _StartCondition
        {
            get
            {
                if (StartCondition != EnumConditionGirder.NULL)
                {
                    return StartCondition.ToString();
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // TryParse leaves NULL on failure, so wrong-case text such as "fix" stores NULL
                // and the attribute disappears on the next save. A number outside the members,
                // such as "7", is kept and written back as "7".
                EnumConditionGirder tmp = EnumConditionGirder.NULL;
                Enum.TryParse(value, out tmp);
                StartCondition = tmp;
            }
        }
        [XmlIgnore]
        public EnumConditionGirder StartCondition
        {
            get;
            set;
        }

        /// <summary>
        /// XML form of EndCondition, following the same rules as condition_start.
        /// </summary>
        [XmlAttribute("condition_end")]
        public string _EndCondition
        {
            get
            {
                if (EndCondition != EnumConditionGirder.NULL)
                {
                    return EndCondition.ToString();
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Same parsing as condition_start: unrecognised text stores NULL.
                EnumConditionGirder tmp = EnumConditionGirder.NULL;
                Enum.TryParse(value, out tmp);
                EndCondition = tmp;
            }
        }
        [XmlIgnore]
        public EnumConditionGirder EndCondition
        {
            get;
            set;
        }

        /// <summary>
        /// Omitted when StartHaunchKind is NULL; SLOPE or DROP is written by name.
        /// </summary>
        [XmlAttribute("kind_haunch_start")]
        public string StartHaunchKindString
        {
            get 
            {
                string Ret = null;
                if (StartHaunchKind != EnumKindHaunchGirder.NULL)
                {
                    Ret = StartHaunchKind.ToString();
                }
                return Ret;
            }
            set 
            {
                // Text that is not an exact member name or a number, for example "slope", stores
                // NULL.
                EnumKindHaunchGirder tmp = EnumKindHaunchGirder.NULL;
                Enum.TryParse<EnumKindHaunchGirder>(value, out tmp);
                StartHaunchKind = tmp;
            }
        }
        [XmlIgnore]
        public EnumKindHaunchGirder StartHaunchKind
        {
            get;
            set;
        }

        /// <summary>
        /// Mirrors the start haunch kind for the end of the girder.
        /// </summary>
        [XmlAttribute("kind_haunch_end")]
        public string EndHaunchKindString
        {
            get
            {
                string Ret = null;
                if (EndHaunchKind != EnumKindHaunchGirder.NULL)
                {
                    Ret = EndHaunchKind.ToString();
                }
                return Ret;
            }
            set
            {
                // Same parsing as the start haunch kind.
                EnumKindHaunchGirder tmp = EnumKindHaunchGirder.NULL;
                Enum.TryParse<EnumKindHaunchGirder>(value, out tmp);
                EndHaunchKind = tmp;
            }
        }
        [XmlIgnore]
        public EnumKindHaunchGirder EndHaunchKind
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike the haunch kinds, there is one horizontal haunch type per girder, not one per
        /// end. NULL omits type_haunch_H.
        /// </summary>
        [XmlAttribute("type_haunch_H")]
        public string _HaunchTypeH
        {
            get
            {
                if (HaunchTypeH != EnumTypeHaunchHGirder.NULL)
                {
                    return HaunchTypeH.ToString();
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Unrecognised text leaves NULL, and the type is then omitted on output.
                EnumTypeHaunchHGirder tmp = EnumTypeHaunchHGirder.NULL;
                Enum.TryParse(value, out tmp);
                HaunchTypeH = tmp;
            }
        }
        [XmlIgnore]
        public EnumTypeHaunchHGirder HaunchTypeH
        {
            get;
            set;
        }

        /// <summary>
        /// Vertical haunch type, handled in the same way as the horizontal one.
        /// </summary>
        [XmlAttribute("type_haunch_V")]
        public string _HaunchTypeV
        {
            get
            {
                if (HaunchTypeV != EnumTypeHaunchVGirder.NULL)
                {
                    return HaunchTypeV.ToString();
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Failed parses store NULL, as for the horizontal type.
                EnumTypeHaunchVGirder tmp = EnumTypeHaunchVGirder.NULL;
                Enum.TryParse(value, out tmp);
                HaunchTypeV = tmp;
            }
        }
        [XmlIgnore]
        public EnumTypeHaunchVGirder HaunchTypeV
        {
            get;
            set;
        }
		
		/// <summary>
		/// Joint kinds follow the same null-for-NULL rule; BOLT, WBOLT or WELD is written by name.
		/// </summary>
		[XmlAttribute("kind_joint_start")]
        public string StartJointKindString
        {
            get 
            {
                string Ret = null;
                if (StartJointKind != EnumKindJointGirder.NULL)
                {
                    Ret = StartJointKind.ToString();
                }
                return Ret;
            }
            set 
            {
                // A digit string parses as the numeric value, so "3" gives WELD. A failed parse
                // gives NULL.
                EnumKindJointGirder tmp = EnumKindJointGirder.NULL;
                Enum.TryParse<EnumKindJointGirder>(value, out tmp);
                StartJointKind = tmp;
            }
        }
        [XmlIgnore]
        public EnumKindJointGirder StartJointKind
        {
            get;
            set;
        }

        /// <summary>
        /// Mirrors the start joint kind for the end of the girder.
        /// </summary>
        [XmlAttribute("kind_joint_end")]
        public string EndJointKindString
        {
            get
            {
                string Ret = null;
                if (EndJointKind != EnumKindJointGirder.NULL)
                {
                    Ret = EndJointKind.ToString();
                }
                return Ret;
            }
            set
            {
                // Same parsing as the start joint kind.
                EnumKindJointGirder tmp = EnumKindJointGirder.NULL;
                Enum.TryParse<EnumKindJointGirder>(value, out tmp);
                EndJointKind = tmp;
            }
        }
        [XmlIgnore]
        public EnumKindJointGirder EndJointKind
        {
            get;
            set;
        }
        #endregion

    }

}
