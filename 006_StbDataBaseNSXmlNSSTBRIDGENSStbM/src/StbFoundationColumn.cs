/*
 * Describes a foundation column as XML attributes: the node it stands on, a rotation, a length, an
 * offset along each of three axes, and extension lengths at the start and end sides in X and in Y.
 * Every value is a plain property, so nothing is derived or checked here, and any missing numeric
 * attribute reads as 0. LstStbFoundationColumn is a List of these columns.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    // <StbFoundationColumn>
    /// <summary>
    /// 基礎柱
    /// </summary>
    public class StbFoundationColumn : AbstStbMember
    {
        #region 列挙

        // 剛性種別
        public enum EmKindStructureFoundationColumn
        {
            /// <summary>
            /// RC is the only member and also the enum's zero value. A new instance, or one read
            /// without kind_structure, therefore holds RC. Any other kind_structure text makes
            /// XmlSerializer throw when reading.
            /// </summary>
            RC       // RC
        }

        #endregion

        #region プロパティ
        #region 属性
        /// <summary>
        /// 節点ID
        /// </summary>
        [XmlAttribute("idNode")]
        public int IdNode { get; set; }
        /// <summary>
        /// 回転角
        /// </summary>
        [XmlAttribute("rotate")]
        public double Rotate { get; set; }
        /// <summary>
        /// 剛性種別
        /// </summary>
        [XmlAttribute("kind_structure")]
        public EmKindStructureFoundationColumn Kind_Structure { get; set; }
        /// <summary>
        /// 長さ
        /// </summary>
        [XmlAttribute("length")]
        public double Length { get; set; }
        /// <summary>
        /// オフセットＸ
        /// </summary>
        [XmlAttribute("offset_X")]
        public double Offset_X { get; set; }
        /// <summary>
        /// オフセットＹ
        /// </summary>
        [XmlAttribute("offset_Y")]
        public double Offfset_Y { get; set; }
        /// <summary>
        /// オフセットＺ
        /// </summary>
        [XmlAttribute("offset_Z")]
        public double Offset_Z { get; set; }
        /// <summary>
        /// 始点側Ｘ伸び長さ
        /// </summary>
        [XmlAttribute("thickness_ex_start_X")]
        public double Thickness_Ex_Start_X { get; set; }
        /// <summary>
        /// 終点側Ｘ伸び長さ
        /// </summary>
        [XmlAttribute("thickness_ex_end_X")]
        public double Thickness_Ex_End_X { get; set; }
        /// <summary>
        /// 始点側Ｙ伸び長さ
        /// </summary>
        [XmlAttribute("thickness_ex_start_Y")]
        public double Thickness_Ex_Start_Y { get; set; }
        /// <summary>
        /// 終点側Ｙ伸び長さ
        /// </summary>
        [XmlAttribute("thickness_ex_end_Y")]
        public double Thickness_Ex_End_Y { get; set; }
        #endregion

        #region 基礎柱種別情報
        #endregion
        #endregion
    }
    // <LstStbFoundationColumn>
    /// <summary>
    /// StbFoundationColumnリスト
    /// </summary>
    public class LstStbFoundationColumn : List<StbFoundationColumn>
    {
        /// <summary>
        /// Empty on purpose: XmlSerializer needs a public parameterless constructor to create the
        /// list before it adds each item it reads.
        /// </summary>
        public LstStbFoundationColumn()
        {
        }
    }
}
