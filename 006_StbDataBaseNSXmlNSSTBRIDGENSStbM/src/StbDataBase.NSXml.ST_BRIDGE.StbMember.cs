/*
 * Groups the model's members by kind, each list under its own XML wrapper element: columns, posts,
 * girders, beams, braces, slabs, walls, footings, strip footings, piles, foundation columns and
 * parapets. Every property is get-only and backed by a private field that its getter creates on
 * first read, so callers add members to the returned list instead of assigning one. XmlArray names
 * the wrapper element, and XmlArrayItem names each item element and the class it maps to. Because
 * the getters never return null, serializing writes every wrapper element, empty or not.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// 構造軸線リストクラス（StbModel）
    /// </summary>
    public class StbMembers
    {
        /// <summary>
        /// Null until ColumnMemberModelList is first read; only that getter assigns it.
        /// </summary>
        private StbLstModelMember m_lstModelMemberColumn; 
        /// <summary>
        /// StbColumn elements inside StbColumns are read as StbColumn objects and added to the
        /// list.
        /// </summary>
        [XmlArray("StbColumns")]
        [XmlArrayItem("StbColumn", typeof(StbColumn))]
        public StbLstModelMember ColumnMemberModelList
        {
            get
            {
                // Creates the list once; later reads return the same instance, so added items stay
                // in the field.
                if (m_lstModelMemberColumn == null)
                {
                    m_lstModelMemberColumn = new StbLstModelMember();
                }
                return m_lstModelMemberColumn;
            }
        }

        private StbLstModelMember m_lstModelMemberPost; 
        /// <summary>
        /// StbPost item elements are read as the StbPosts class.
        /// </summary>
        [XmlArray("StbPosts")]
        [XmlArrayItem("StbPost", typeof(StbPosts))]
        public StbLstModelMember PostMemberModelList
        {
            get
            {
                if (m_lstModelMemberPost == null)
                {
                    m_lstModelMemberPost = new StbLstModelMember();
                }
                return m_lstModelMemberPost;
            }
        }

        private StbLstModelMember m_lstModelMemberGirder; 
        /// <summary>
        /// Girders and beams share the StbLstModelMember list type but are told apart by their
        /// wrapper and item element names.
        /// </summary>
        [XmlArray("StbGirders")]
        [XmlArrayItem("StbGirder",typeof(StbGirder))]
        public StbLstModelMember GirderMemberModelList
        {
            get
            {
                if (m_lstModelMemberGirder == null)
                {
                    m_lstModelMemberGirder = new StbLstModelMember();
                }
                return m_lstModelMemberGirder;
            }
        }

        private StbLstModelMember m_lstModelMemberBeam;
        [XmlArray("StbBeams")]
        [XmlArrayItem("StbBeam",typeof(StbBeam))]
        public StbLstModelMember BeamMemberModelList
        {
            get
            {
                if (m_lstModelMemberBeam == null)
                {
                    m_lstModelMemberBeam = new StbLstModelMember();
                }
                return m_lstModelMemberBeam;
            }
        }

        private StbLstModelMember m_lstModelMemberBrace; 
        [XmlArray("StbBraces")]
        [XmlArrayItem("StbBrace", typeof(StbBrace))]
        public StbLstModelMember BraceMemberModelList
        {
            get
            {
                if (m_lstModelMemberBrace == null)
                {
                    m_lstModelMemberBrace = new StbLstModelMember();
                }
                return m_lstModelMemberBrace;
            }
        }

        /// <summary>
        /// Slabs and walls follow the same create-on-read pattern as columns.
        /// </summary>
        private StbLstModelMember m_lstModelMemberSlab; 
        [XmlArray("StbSlabs")]
        [XmlArrayItem("StbSlab", typeof(StbSlab))]
        public StbLstModelMember SlabMemberModelList
        {
            get
            {
                if (m_lstModelMemberSlab == null)
                {
                    m_lstModelMemberSlab = new StbLstModelMember();
                }
                return m_lstModelMemberSlab;
            }
        }

        private StbLstModelMember m_lstModelMemberWall; 
        [XmlArray("StbWalls")]
        [XmlArrayItem("StbWall",typeof(StbWall))]
        public StbLstModelMember WallMemberModelList
        {
            get
            {
                if (m_lstModelMemberWall == null)
                {
                    m_lstModelMemberWall = new StbLstModelMember();
                }
                return m_lstModelMemberWall;
            }
        }
        /// <summary>
        /// Isolated footings; strip footings use the separate list below, with their own element
        /// names.
        /// </summary>
        private StbLstModelMember m_lstModelMemberFndFooting;
        [XmlArray("StbFootings")]
        [XmlArrayItem("StbFooting", typeof(StbFooting))]
        public StbLstModelMember FootingFndMemberModelList
        {
            get
            {
                if (m_lstModelMemberFndFooting == null)
                {
                    m_lstModelMemberFndFooting = new StbLstModelMember();
                }
                return m_lstModelMemberFndFooting;
            }
        }

        private StbLstModelMember m_lstModelMemberFndStrip; 
        [XmlArray("StbStrip_Footings")]
        [XmlArrayItem("StbStrip_Footing", typeof(StbStrip_Footing))]
        public StbLstModelMember StripFndMemberModelList
        {
            get
            {
                if (m_lstModelMemberFndStrip == null)
                {
                    m_lstModelMemberFndStrip = new StbLstModelMember();
                }
                return m_lstModelMemberFndStrip;
            }
        }

        private StbLstModelMember m_lstModelMemberPile; 
        [XmlArray("StbPiles")]
        [XmlArrayItem("StbPile",typeof(StbPile))]
        public StbLstModelMember PileMemberModelList
        {
            get
            {
                if (m_lstModelMemberPile == null)
                {
                    m_lstModelMemberPile = new StbLstModelMember();
                }
                return m_lstModelMemberPile;
            }
        }

        /// <summary>
        /// Unlike the lists above, this one uses its own list type, and its XmlArrayItem names no
        /// class, so each item is read as the list's element type.
        /// </summary>
        private LstStbFoundationColumn _lstStbFoundationColumn;
        /// <summary>
        /// 基礎柱
        /// </summary>
        [XmlArray("StbFoundationColumns")]
        [XmlArrayItem("StbFoundationColumn")]
        public LstStbFoundationColumn StbFoundationColumns
        {
            get
            {
                if (_lstStbFoundationColumn == null)
                {
                    // Created here so the getter never returns null, matching the other lists.
                    _lstStbFoundationColumn = new LstStbFoundationColumn();
                }
                return _lstStbFoundationColumn;
            }
        }

        /// <summary>
        /// Plain List of StbParapet; because the property has no setter, XmlSerializer reads
        /// parapets into the list this getter returns.
        /// </summary>
        private List<StbParapet> _StbParapets;
        /// <summary>
        /// パラペット
        /// </summary>
        [XmlArray("StbParapets")]
        [XmlArrayItem("StbParapet")]
        public List<StbParapet> StbParapets
        {
            get
            {
                if (_StbParapets == null)
                {
                    _StbParapets = new List<StbParapet>();
                }
                return _StbParapets;
            }
        }
    }
}
