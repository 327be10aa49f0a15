using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbSeq.Model
{
    /// <summary>
    /// 帯基礎情報クラス
    /// </summary>
    public class StbInfSectionFndStrip : StbInfSectionMember
    {
        #region プロパティ

        /// <summary>対応する帯基礎断面ID</summary>
        public int StbStripFndSectionId { get; set; }

        /// <summary>基礎の根入れ高さ</summary>
        public double EmbeddedLength { get; set; }

        /// <summary>基礎のオフセット</summary>
        public double Offset { get; set; }

        #endregion
    }
}
