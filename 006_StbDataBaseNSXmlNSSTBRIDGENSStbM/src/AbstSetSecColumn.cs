using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// 柱の断面表オブジェクト
    /// </summary>
    public class AbstSetSecColumn : AbstStbModelSec
    {
        #region EnumKindClm 柱の種類
        /// <summary>
        /// Written to kind_column by member name; COLUMN is the value 0 and so the default for a
        /// new object.
        /// </summary>
        public enum EnumKindClm {
        /// <summary>
        /// 柱
        /// </summary>
        COLUMN,
        /// <summary>
        /// 小柱
        /// </summary>
        POST }
        #endregion

        #region XmlAttribute 項目定義
        /// <summary>
        /// [XmlAttribute] 階
        /// </summary>
        [XmlAttribute("floor")]
        public string Floor { get; set; }
        /// <summary>
        /// [XmlAttribute] 柱の種類
        /// </summary>
        [XmlAttribute("kind_column")]
        public EnumKindClm ColumnKind { get; set; }
        #endregion
    }
}
