/*
 * Maps a slab to XML: structure and slab kinds, level, upper and lower extra thickness, load
 * direction and angle, a foundation flag, the haunch type, openings, node ids and offsets. The
 * foundation flag is read and written through a string proxy, and XmlSerializer skips the bool
 * itself. The openings list is created on first access. When IsSerialize is true, an empty offset
 * list is dropped from the output. The constructor sets RC and an empty node id list before
 * XmlSerializer applies any attributes and elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    // <StbSlab>
    public class StbSlab : AbstStbMember
    {
        // 列挙
        // 板の種類
        public enum EnumKindStructureSlab
        {
            RC,               // RC

            DECK              // デッキプレート(合成スラブ)
        }

        // 荷重方向
        public enum EnumDirLoadSlab
        {
            /// <summary>
            /// A C# identifier cannot start with a digit, so XmlEnum writes ONE_WAY as 1WAY and
            /// TWO_WAY as 2WAY. Reading accepts only those texts.
            /// </summary>
            [XmlEnum("1WAY")]
            ONE_WAY,          // 1方向

            [XmlEnum("2WAY")]
            TWO_WAY           // 2方向
        }

        // 板の種類(セレクトコンボで使用する)
        public enum EnumKindSlab
        {
            NORMAL,   // 通常の板
            CANTI     // 立ち上げ板(片持床)
        }

        public enum EnumTypeHaunch
        {
            // ハンチ方向
            BOTH,                                      // 上下
            TOP,                                       // 上
            BOTTOM                                     // 下
        }

        #region プロパティ

        #region 属性
        // 剛性種別
        [XmlAttribute("kind_structure")]
        public EnumKindStructureSlab StructureKind
        {
            get; set;
        }

        // 板の種類
        [XmlAttribute("kind_slab")]
        public EnumKindSlab SlabKind
        {
            // No default is set here, so a missing kind_slab reads as NORMAL and a missing
            // dir_load reads as ONE_WAY, the zero members.
            get; set;
        }

        // レベル
        [XmlAttribute("level")]
        public double Level
        {
            get; set;
        }

        // 上主筋方向の縁応力検討側
        [XmlAttribute("thickness_ex_upper")]
        public double TopThick
        {
            get; set;
        }

        // 下主筋方向の縁応力検討側
        [XmlAttribute("thickness_ex_bottom")]
        public double BottomThick
        {
            get; set;
        }

        // 荷重伝達方向
        [XmlAttribute("dir_load")]
        public EnumDirLoadSlab LoadDir
        {
            get; set;
        }

        // 荷重伝達角度
        [XmlAttribute("angle_load")]
        public double LoadAngle
        {
            get; set;
        }

        // 基礎スラブか？変換ストリング用
        [XmlAttribute("isFoundation")]
        public string isFoundationString
        {
            // Convert.ToBoolean accepts True or False in any case and gives false for null. It
            // throws FormatException on other text such as 1. Writing gives True or False, so true
            // in a file comes back as True.
            set { isFoundation = Convert.ToBoolean(value); }
            get { return Convert.ToString(isFoundation); }
        }

        // 基礎スラブか？
        [XmlIgnore]
        public bool isFoundation
        {
            get; set;
        }

        /// <summary>
        /// Not set in the constructor, so a missing type_haunch reads as BOTH, the zero member.
        /// </summary>
        [XmlAttribute("type_haunch")]
        public EnumTypeHaunch Type_Haunch
        {
            get; set;
        }
        #endregion

        // 要素

        #region コレクション
        private StbLstOpen m_lstOpen;
        [XmlElement("StbOpen")]
        public StbLstOpen OpenList
        {
            get
            {
                // null 返すと null参照するのでnull回避.
                if (m_lstOpen == null) { m_lstOpen = new StbLstOpen(); }
                return m_lstOpen;
            }
        }

        [XmlArray("StbNodeid_List")]
        [XmlArrayItem("StbNodeid", typeof(StbNodeid))]
        public List<StbNodeid> NodeIdList
        {
            get;
            set;
        }
        #endregion

        #region 部材種別情報

        private StbLstSlabOffset m_lstSlabOffset;

        [XmlArray("StbSlabOffset_List")]
        [XmlArrayItem("StbSlabOffset")]
        public StbLstSlabOffset StbSlabOffsets
        {
            get
            {
                // With IsSerialize true, an empty list is returned as null, and XmlSerializer
                // writes no StbSlabOffset_List element for null. A field that is still null also
                // stays null on this path.
                if (IsSerialize)
                {
                    if (m_lstSlabOffset != null && m_lstSlabOffset.Count < 1)
                    {
                        return null;
                    }
                    return m_lstSlabOffset;
                }

                // Otherwise the list is created on demand, so this path never returns null. Items
                // added through it persist for later reads.
                if (m_lstSlabOffset == null)
                {
                    m_lstSlabOffset = new StbLstSlabOffset();
                }
                return m_lstSlabOffset;
            }
        }

        #endregion
        #endregion
        #region 初期化(No176⇒ed 03/08)
        public StbSlab()
        {
            StructureKind = EnumKindStructureSlab.RC;
            // An empty list, not null, stays in place when StbNodeid_List is absent, so callers
            // can add node ids without a null check.
            NodeIdList = new List<StbNodeid>();
        }
        #endregion
    }
}
