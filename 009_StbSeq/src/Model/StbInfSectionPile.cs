namespace StbSeq.Model
{
    /// <summary>
    /// 杭断面クラス
    /// </summary>
    public class StbInfSectionPile : StbInfSectionMember
    {
        #region プロパティ
        /// <summary>杭頭部径</summary>
        public double TopLength { get; set; }

        /// <summary>杭部径</summary>
        public double CenterLength { get; set; }

        /// <summary>杭先端部径</summary>
        public double BottomLength { get; set; }

        /// <summary>杭の設計地盤面高さ</summary>
        public double Level { get; set; }
        #endregion
    }
}
