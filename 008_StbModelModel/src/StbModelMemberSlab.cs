/*
 * Maps a slab member onto XML as plain attributes, two text attributes converted to and from typed
 * properties, a list of openings and a wrapped list of node ids. The dir_load and isFoundation
 * attributes pass through string properties, while code uses LoadDir and IsFoundation, which share
 * the same stored state. Both lists are created on first access, so neither getter returns null.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbModelMemberSlab : StbModelMemberAbst
    {
        #region XML属性
        public enum EnumKindStructureSlab
        {
            RC
        }

        public enum EnumKindSlab
        {
            NORMAL,
            CANTI
        }

        public enum EnumDirLoadSlab
        {
            ONE_WAY,
            TWO_WAY
        }

        [XmlAttribute("kind_structure")]
        public EnumKindStructureSlab StructureKind { get; set; }

        [XmlAttribute("kind_slab")]
        public EnumKindSlab SlabKind { get; set; }

        [XmlAttribute("level")]
        public double Level { get; set; }

        [XmlAttribute("thickness_ex_upper")]
        public double TopThick { get; set; }

        [XmlAttribute("thickness_ex_bottom")]
        public double BottomThick { get; set; }

        /// <summary>
        /// Converts between the dir_load text and the enum. Writing gives 1WAY unless LoadDir is
        /// TWO_WAY. Reading sets TWO_WAY only for the exact text 2WAY, so 2way, 2 WAY or any other
        /// text becomes ONE_WAY.
        /// </summary>
        [XmlAttribute("dir_load")]
        public string EnumTypeRollLString
        {
            get
            {
                string sRetVal = "1WAY";

                if (this.m_enumDirLoadSlabString == StbModelMemberSlab.EnumDirLoadSlab.TWO_WAY)
                {
                    sRetVal = "2WAY";
                }

                return sRetVal;
            }

            set
            {
                if (value == "2WAY")
                {
                    this.m_enumDirLoadSlabString = StbModelMemberSlab.EnumDirLoadSlab.TWO_WAY;
                }
                else
                {
                    this.m_enumDirLoadSlabString = StbModelMemberSlab.EnumDirLoadSlab.ONE_WAY;
                }
            }
        }

        [XmlIgnore]
        public EnumDirLoadSlab LoadDir
        {
            get { return this.m_enumDirLoadSlabString; }
            set { this.m_enumDirLoadSlabString = value; }
        }

        [XmlAttribute("angle_load")]
        public double LoadAngle { get; set; }

        /// <summary>
        /// Backing field for both LoadDir and the dir_load text; its default is ONE_WAY, so a new
        /// slab writes 1WAY.
        /// </summary>
        private StbModelMemberSlab.EnumDirLoadSlab m_enumDirLoadSlabString;

        [XmlAttribute("isFoundation")]
        public string IsFoundationString
        {
            get
            {
                string sRetVal = "true";

                if (false == this.IsFoundation)
                {
                    sRetVal = "false";
                }

                return sRetVal;
            }

            // The comparison ignores case, so True or TRUE sets true and any other text sets
            // false; the value must not be null because ToLower is called on it.
            set
            {
                if ("true" == value.ToLower())
                {
                    this.IsFoundation = true;
                }
                else
                {
                    this.IsFoundation = false;
                }
            }
        }

        [XmlIgnore]
        public bool IsFoundation { get; set; }
        #endregion

        #region XML配列要素
        StbLstOpen m_lstOpen;
        StbLstIdNode m_lstNodeId;

        /// <summary>
        /// Returns the same lazily created list on every read; the property has no setter, so its
        /// content changes only by adding to it.
        /// </summary>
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

        public StbModelMemberSlab()
        {
            this.StructureKind = StbModelMemberSlab.EnumKindStructureSlab.RC;
        }
        #endregion
    }
}
