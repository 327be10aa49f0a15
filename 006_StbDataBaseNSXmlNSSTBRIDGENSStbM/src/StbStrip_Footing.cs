/*
 * Maps a strip footing to XML as a member from a start node to an end node, with its structure
 * kind, level, offset width and extension lengths at each end. It builds on AbstStbFooting.
 */
using System;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    // <StbStrip_Footing>
    public class StbStrip_Footing : AbstStbFooting
    {
        #region 列挙

        // 種別情報
        public enum EnumKindStructureFootingSt
        {
            // 剛性種別
            RC               // RC
        }
        #endregion // 列挙

        #region プロパティ
        #region 属性

        // 始点の節点番号
        [XmlAttribute("idNode_start")]
        public Int32 StartNodeId
        {
            get;
            set;
        }
        // 終点の節点番号
        [XmlAttribute("idNode_end")]
        public Int32 EndNodeId
        {
            get;
            set;
        }
        // 剛性種別
        [XmlAttribute("kind_structure")]
        public EnumKindStructureFootingSt StructureKind
        {
            get;
            set;
        }

        // レベル
        [XmlAttribute("level")]
        public Double Level
        {
            get;
            set;
        }

        // オフセット幅
        [XmlAttribute("offset")]
        public double Offset
        {
            get;
            set;
        }

        // 始点の伸び長さ
        [XmlAttribute("length_ex_start")]
        public double StartLength
        {
            // The offset and extension lengths are taken exactly as read, with 0 when the
            // attribute is missing and no sign or range check.
            get;
            set;
        }

        // 終点の伸び長さ
        [XmlAttribute("length_ex_end")]
        public double EndLength
        {
            get;
            set;
        }
        #endregion // #region 属性

        #endregion // プロパティ

        #region 初期化
        public StbStrip_Footing()
        {
            // 必ず1が入力されるはずなので，初期化する
            StartNodeId = 0;
            // Both node ids start at 0 and keep that value when idNode_start or idNode_end is
            // missing from the XML.
            EndNodeId = 0;
            // RC is the only member, so any other kind_structure text makes XmlSerializer throw
            // when reading.
            StructureKind = EnumKindStructureFootingSt.RC;
        }
        #endregion
    }
}
