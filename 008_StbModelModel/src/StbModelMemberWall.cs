/*
 * Maps a wall member onto XML attributes for structure kind, layout, thicknesses, wall kind, four
 * slit values and outside type, plus an opening list and a wrapped node id list. The constructor
 * sets only the structure kind, and every other enum keeps its first member until it is set. Both
 * lists are created on first access and have no setters.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbModelMemberWall : StbModelMemberAbst
    {
        #region XML属性

        public enum EnumKindStructureWall
        {
            RC
        }

        public enum EnumKindLayOutWall
        {
            ON_GIRDER,
            ON_BEAM,
            ON_SLAB
        }

        public enum EnumKindWall
        {
            WALL_NORMAL,
            WALL_SHEAR
        }

        public enum EnumTyoeOutSideWall
        {
            TYPE_PLUS,
            TYPE_MINUS
        }

        [XmlAttribute("kind_structure")]
        public EnumKindStructureWall StructureKind { get; set; }

        /// <summary>
        /// Enum properties the constructor leaves alone default to their first member: LayoutKind
        /// ON_GIRDER, WallKind WALL_NORMAL, OutsideType TYPE_PLUS.
        /// </summary>
        [XmlAttribute("kind_layout")]
        public EnumKindLayOutWall LayoutKind { get; set; }

        [XmlAttribute("thickness_ex_right")]
        public double RightThick { get; set; }

        [XmlAttribute("thickness_ex_left")]
        public double LeftThick { get; set; }

        [XmlAttribute("kind_wall")]
        public EnumKindWall WallKind { get; set; }

        [XmlAttribute("slit_upper")]
        public double TopSlit { get; set; }

        [XmlAttribute("slit_bottom")]
        public double BottomSlit { get; set; }

        [XmlAttribute("slit_right")]
        public double RightSlit { get; set; }

        [XmlAttribute("slit_left")]
        public double LeftSlit { get; set; }

        [XmlAttribute("type_outside")]
        public EnumTyoeOutSideWall OutsideType { get; set; }
        #endregion

        #region XML配列要素
        StbLstOpen m_lstOpen;
        StbLstIdNode m_lstNodeId;

        [XmlElement("StbOpen")]
        public StbLstOpen OpenList
        {
            get
            {
                if (null == m_lstOpen)
                {
                    m_lstOpen = new StbLstOpen();
                }
                return m_lstOpen;
            }
        }

        /// <summary>
        /// Node ids are written inside one StbNodeid_List element, each as a StbNodeid element
        /// typed StbInfIdNode.
        /// </summary>
        [XmlArray("StbNodeid_List")]
        [XmlArrayItem("StbNodeid", typeof(StbInfIdNode))]
        public StbLstIdNode NodeIdList
        {
            get
            {
                if (null == m_lstNodeId)
                {
                    m_lstNodeId = new StbLstIdNode();
                }
                return m_lstNodeId;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Runs the base constructor first, then sets RC, the only structure kind the enum offers.
        /// </summary>
        public StbModelMemberWall()
            : base()
        {
            this.StructureKind = StbModelMemberWall.EnumKindStructureWall.RC;
        }
        #endregion
    }
}
