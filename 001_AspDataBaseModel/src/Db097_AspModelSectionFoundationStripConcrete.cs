/*
 * Holds one strip foundation concrete record of nine ints, read and written as a flat sequence in
 * the same order: No, the three pile values, TipBlank, BaseThick, TipThick, Width, then Depth.
 * onEquals compares every field except No, so records with equal values but different numbers
 * count as equal.
 */
namespace AspDataBase.Model
{
    /// <summary>
    /// 寸尻/基礎梁コンクリート形状データクラス
    /// </summary>
    public class Db097_AspModelSectionFoundationStripConcrete : AspModelAbst
    {
        #region プロパティ

        /// <summary>
        /// 寸尻/基礎梁コンクリート形状ＮＯ
        /// </summary>
        override public int No { set; get; }
        /// <summary>
        /// Ｚ場所打杭本数（側面）
        /// </summary>
        public int PileCount { set; get; }
        /// <summary>
        /// Ｚ場所打杭本数（側面）Ｚ方向配筋鉄筋仕様ＮＯ
        /// </summary>
        public int PileNo { set; get; }
        /// <summary>
        /// Ｚ場所打杭ピッチ（側面）
        /// </summary>
        public int PilePitch { set; get; }
        /// <summary>
        /// 寸尻番線隙間
        /// </summary>
        public int TipBlank { set; get; }
        /// <summary>
        /// 基礎梁コンクリート部厚
        /// </summary>
        public int BaseThick { set; get; }
        /// <summary>
        /// 寸尻部厚さ
        /// </summary>
        public int TipThick { set; get; }
        /// <summary>
        /// 基礎梁幅
        /// </summary>
        public int Width { set; get; }
        /// <summary>
        /// 基礎梁成
        /// </summary>
        public int Depth { set; get; }


        #endregion

        #region 読み込み/書き込み

        /// <summary>
        /// ファイル読み込み
        /// </summary>
        /// <returns></returns>
        protected override bool onRead()
        {
            // bRet is not changed, so the method returns true whenever it runs to the end.
            bool bRet = true;

            No = readInt();

            // The order below must match onWrite exactly. Moving Width ahead of Depth in only one
            // method, for example, would swap the two on every round trip.
            PileCount = readInt();
            PileNo = readInt();
            PilePitch = readInt();
            TipBlank = readInt();
            BaseThick = readInt();
            TipThick = readInt();

            Width = readInt();
            Depth = readInt();

            return bRet;
        }

        /// <summary>
        /// ファイル書き込み
        /// </summary>
        /// <returns></returns>
        protected override bool onWrite()
        {
            bool bRet = true;

            // &= does not short-circuit, so all nine writes run and the result is false if any
            // returned false.
            bRet &= write(No);

            bRet &= write(PileCount);
            bRet &= write(PileNo);
            bRet &= write(PilePitch);
            bRet &= write(TipBlank);   
            bRet &= write(BaseThick);
            bRet &= write(TipThick);

            bRet &= write(Width);
            bRet &= write(Depth);

            // writeLf is called once, after all nine values.
            writeLf();

            return bRet;

        }


        #endregion

        #region 比較

        /// <summary>
        /// オブジェクトの等しさ比較
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            // A null or mismatched model fails the cast, and the method returns false.
            Db097_AspModelSectionFoundationStripConcrete m = model as Db097_AspModelSectionFoundationStripConcrete;
            if (m == null) return bRet;

            // Returns false at the first differing value, and No is not checked. Two records equal
            // in everything but Depth (600 against 650) fail only at the last test.
            if (this.PileCount != m.PileCount) return bRet;
            if (this.PileNo != m.PileNo) return bRet;
            if (this.PilePitch != m.PilePitch) return bRet;
            if (this.TipBlank != m.TipBlank) return bRet;
            if (this.BaseThick != m.BaseThick) return bRet;
            if (this.TipThick != m.TipThick) return bRet;

            if (this.Width != m.Width) return bRet;
            if (this.Depth != m.Depth) return bRet;

            bRet = true;

            return bRet;

        }

        #endregion
    }
}
