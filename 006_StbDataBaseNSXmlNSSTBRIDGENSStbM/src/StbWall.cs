/*
 * Maps a wall to XML: structure, layout and wall kinds, offset, right and left extra thickness,
 * slit sizes on four sides, an outside type, a press flag, openings and node ids. The press flag
 * goes through a string proxy while the bool stays out of the XML. The openings list is created on
 * first access, and the constructor sets RC and an empty node id list before any XML values are
 * applied.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    // <StbWall>
    public class StbWall : AbstStbMember
    {
        // 剛性種別
        public enum EnumKindStructureWall
        {
            RC       // RC
        }

        // 配置種別
        public enum EnumKindLayOutWall
        {
            ON_GIRDER,      // 大梁上

            ON_BEAM,        // 小梁上

            ON_SLAB        // スラブ上
        }

        // 壁の種類
        public enum EnumKindWall
        {
            WALL_NORMAL,          // 通常の壁

            WALL_SHEAR            // 耐震壁（せん断壁）
        }
        public enum EnumTyoeOutSideWall
        {
            TYPE_PLUS, // ＋側

            TYPE_MINUS, // -側
        }
        #region プロパティ

        #region 属性
        // 剛性種別
        [XmlAttribute("kind_structure")]
        public EnumKindStructureWall StructureKind
        {
            get;
            set;
        }

        // 配置種別
        [XmlAttribute("kind_layout")]
        public EnumKindLayOutWall LayoutKind
        {
            get;
            set;
        }

        // オフセット量
        [XmlAttribute("offset")]
        public double Offset
        {
            get; set;
        }

        // 厚さＲ
        [XmlAttribute("thickness_ex_right")]
        public double RightThick
        {
            get; set;
        }

        // 厚さＬ
        [XmlAttribute("thickness_ex_left")]
        public double LeftThick
        {
            get; set;
        }

        // 壁の種類
        [XmlAttribute("kind_wall")]
        public EnumKindWall WallKind
        {
            get; set;
        }

        // スリット上
        [XmlAttribute("slit_upper")]
        public double TopSlit
        {
            get; set;
        }

        // スリット下
        [XmlAttribute("slit_bottom")]
        public double BottomSlit
        {
            get; set;
        }

        // スリット右
        [XmlAttribute("slit_right")]
        public double RightSlit
        {
            get; set;
        }

        // スリット左
        [XmlAttribute("slit_left")]
        public double LeftSlit
        {
            get; set;
        }
        /// <summary>
        /// No default is set, so a missing type_outside reads as TYPE_PLUS, the zero member. In the
        /// same way, LayoutKind starts as ON_GIRDER and WallKind as WALL_NORMAL.
        /// </summary>
        [XmlAttribute("type_outside")]
        public EnumTyoeOutSideWall OutsideType
        {
            get; set;
        }
        [XmlAttribute("isPress")]
        public string isPressString
        {
            // This converts the same way as the slab's foundation flag: True or False in any case
            // is read, null gives false, and other text such as 1 throws FormatException. Writing
            // gives True or False.
            set { isPress = Convert.ToBoolean(value); }
            get { return Convert.ToString(isPress); }
        }
        [XmlIgnore]
        public bool isPress
        {
            get; set;
        }
        #endregion // 属性


        // 要素

        #region コレクション
        private StbLstOpen m_lstOpen;
        [XmlElement("StbOpen")]
        public StbLstOpen OpenList
        {
            get
            {
                // Created on the first get and reused afterwards, so OpenList never returns null
                // and every call returns the same list.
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
        #endregion // コレクション
        #region 部材種別情報
        #region 壁材料リスト
        #endregion
        #endregion // 部材種別情報
        #endregion // プロパティ
        #region 初期化(No176⇒ed 03/09)
        public StbWall()
        {
            StructureKind = EnumKindStructureWall.RC;
            // Starting empty keeps NodeIdList non-null when StbNodeid_List is absent from the XML.
            // The setter still lets callers replace the whole list.
            NodeIdList = new List<StbNodeid>();
        }
        #endregion
    }
}
