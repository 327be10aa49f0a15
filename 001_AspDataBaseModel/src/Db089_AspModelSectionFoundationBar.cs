/*
 * Holds one pile reinforcement record: a number, a Z-direction count and ten two-element int
 * arrays, each split into an upper and a lower entry per its comments. onRead reads 22 ints in one
 * run, and onWrite writes the same 22 in the same order with writeLf calls after the 2nd, 18th and
 * 22nd value. onRead makes no call for those breaks and simply consumes values in sequence.
 * onEquals compares DirectionCount and every array but not No. The arrays are created lazily,
 * which lets onRead assign elements directly on a fresh instance.
 */
using System.Linq;

namespace AspDataBase.Model
{
    /// <summary>
    /// 杭配筋形状データクラス
    /// </summary>
    public class Db089_AspModelSectionFoundationBar : AspModelAbst
    {
        #region プロパティ

        /// <summary>
        /// 段階免震配筋形状ＮＯ
        /// </summary>
        override public int No { set; get; }
        /// <summary>
        /// Ｚ方向配筋本数
        /// </summary>
        /// <remarks>根入部のみ</remarks>
        public int DirectionCount { set; get; }
        /// <summary>
        /// 中央部鉄筋巾(上、下)
        /// </summary>
        public int[] CenterBarWidthArray
        {
            get
            {
                // Like every array getter in this class, this allocates a zero-filled two-element
                // array on first access and returns that same instance from then on. Element
                // writes therefore persist, and indices other than 0 and 1 throw.
                if (this.m_aryWidthBarCenter == null)
                { this.m_aryWidthBarCenter = new int[2]; }
                return this.m_aryWidthBarCenter;
            }
        }
        /// <summary>
        /// 中央部鉄筋本数(上、下)
        /// </summary>
        public int[] CenterBarCountArray
        {
            get
            {
                if (this.m_aryCountBarCenter == null)
                { this.m_aryCountBarCenter = new int[2]; }
                return this.m_aryCountBarCenter;
            }
        }
        /// <summary>
        /// 二重筋用中央部鉄筋本数(上、下)
        /// </summary>
        public int[] SecondCenterBarCountArray
        {
            get
            {
                if (this.m_aryCountBarCenterSecond == null)
                { this.m_aryCountBarCenterSecond = new int[2]; }
                return this.m_aryCountBarCenterSecond;
            }
        }
        /// <summary>
        /// 中央部鉄筋仕様ＮＯ( 本数増えた時用、上、下)
        /// </summary>
        public int[] CenterBarNoArray
        {
            get
            {
                if (this.m_aryNoBarCenter == null)
                { this.m_aryNoBarCenter = new int[2]; }
                return this.m_aryNoBarCenter;
            }
        }
        /// <summary>
        /// 二重筋用中央部鉄筋仕様ＮＯ( 本数増えた時用、上、下)
        /// </summary>
        public int[] SecondCenterBarNoArray
        {
            get
            {
                if (this.m_aryNoBarCenterSecond == null)
                { this.m_aryNoBarCenterSecond = new int[2]; }
                return this.m_aryNoBarCenterSecond;
            }
        }
        /// <summary>
        /// 小口側鉄筋仕様ＮＯ(上、下)
        /// </summary>
        public int[] EdgeBarNoArray
        {
            get
            {
                if (this.m_aryNoBarEdge == null)
                { this.m_aryNoBarEdge = new int[2]; }
                return this.m_aryNoBarEdge;
            }
        }
        /// <summary>
        /// 二重疎用小口側鉄筋仕様ＮＯ(上、下)
        /// </summary>
        public int[] SecondEdgeBarNoArray
        {
            get
            {
                if (this.m_aryNoBarEdgeSecond == null)
                { this.m_aryNoBarEdgeSecond = new int[2]; }
                return this.m_aryNoBarEdgeSecond;
            }
        }
        /// <summary>
        /// 小口側鉄筋ピッチ(上、下)
        /// </summary>
        public int[] EdgeBarPitchArray
        {
            get
            {
                if (this.m_aryPitchBarEdge == null)
                { this.m_aryPitchBarEdge = new int[2]; }
                return this.m_aryPitchBarEdge;
            }
        }
        /// <summary>
        /// 下端側鉄筋位置(下、上フェースから)
        /// </summary>
        public int[] BottomBarPositionArray
        {
            get
            {
                if (this.m_aryPositionBarBottom == null)
                { this.m_aryPositionBarBottom = new int[2]; }
                return this.m_aryPositionBarBottom;
            }
        }
        /// <summary>
        /// フック付き有無（０＝なし　１＝あり）(上、下)
        /// </summary>
        public int[] IsHookArray
        {
            get
            {
                // Holds 0 or 1 per the comment, but nothing in this class checks the range, so any
                // int read is stored as is.
                if (this.m_aryHook == null)
                { this.m_aryHook = new int[2]; }
                return this.m_aryHook;
            }
        }

        #endregion

        #region メンバー変数

        /// <summary>中央部鉄筋巾(上、下)配列</summary>
        private int[] m_aryWidthBarCenter;

        /// <summary>中央部鉄筋本数(上、下)配列</summary>
        private int[] m_aryCountBarCenter;

        /// <summary>二重筋用中央部鉄筋本数(上、下)配列</summary>
        private int[] m_aryCountBarCenterSecond;

        /// <summary>中央部鉄筋仕様ＮＯ( 本数増えた時用、上、下)配列</summary>
        private int[] m_aryNoBarCenter;

        /// <summary>二重筋用中央部鉄筋仕様ＮＯ( 本数増えた時用、上、下)配列</summary>
        private int[] m_aryNoBarCenterSecond;

        /// <summary>小口側鉄筋仕様ＮＯ(上、下)配列</summary>
        private int[] m_aryNoBarEdge;

        /// <summary>二重疎用小口側鉄筋仕様ＮＯ(上、下)配列</summary>
        private int[] m_aryNoBarEdgeSecond;

        /// <summary>小口側鉄筋ピッチ(上、下)配列</summary>
        private int[] m_aryPitchBarEdge;

        /// <summary>下端側鉄筋位置(下、上フェースから)配列</summary>
        private int[] m_aryPositionBarBottom;

        /// <summary>フック付き有無（０＝なし　１＝あり）(上、下)配列</summary>
        private int[] m_aryHook;
        #endregion

        #region 読み込み/書き込み

        /// <summary>
        /// ファイル読み込み
        /// </summary>
        /// <returns></returns>
        protected override bool onRead()
        {
            // bRet is never set to false, so onRead reports true whenever it reaches its end.
            bool bRet = true;

            // No is read first here and written first in onWrite, though onEquals does not use it.
            No = readInt();
            
            DirectionCount = readInt();

            // From here the arrays are read pairwise, element 0 then element 1, in declared order
            // through IsHookArray, giving 20 ints after the two scalars.
            CenterBarWidthArray[0] = readInt();
            CenterBarWidthArray[1] = readInt();

            CenterBarCountArray[0] = readInt();
            CenterBarCountArray[1] = readInt();

            SecondCenterBarCountArray[0] = readInt();
            SecondCenterBarCountArray[1] = readInt();

            CenterBarNoArray[0] = readInt();
            CenterBarNoArray[1] = readInt();

            SecondCenterBarNoArray[0] = readInt();
            SecondCenterBarNoArray[1] = readInt();

            EdgeBarNoArray[0] = readInt();
            EdgeBarNoArray[1] = readInt();

            SecondEdgeBarNoArray[0] = readInt();
            SecondEdgeBarNoArray[1] = readInt();

            EdgeBarPitchArray[0] = readInt();
            EdgeBarPitchArray[1] = readInt();

            BottomBarPositionArray[0] = readInt();
            BottomBarPositionArray[1] = readInt();

            IsHookArray[0] = readInt();
            IsHookArray[1] = readInt();
                     
            return bRet;
        }

        /// <summary>
        /// ファイル書き込み
        /// </summary>
        /// <returns></returns>
        protected override bool onWrite()
        {
            // Produces 22 values in the same order onRead consumes them. A change to either
            // method's order or count must be mirrored in the other, or every later field is read
            // into the wrong property.
            bool bRet = true;

            // &= does not short-circuit, so each write runs even after a failure and the result is
            // false if any write returned false. The writeLf calls do not contribute to the
            // result.
            bRet &= write(No);

            bRet &= write(DirectionCount);

            // First break, after the two scalars. The next break follows the eight arrays up to
            // EdgeBarPitchArray (16 values), and the last follows the final 4 values.
            writeLf();

            // Each pair goes out as element 0 then element 1, matching onRead; CenterBarWidthArray
            // {300, 250} is written as 300 then 250.
            bRet &= write(CenterBarWidthArray[0]);
            bRet &= write(CenterBarWidthArray[1]);

            bRet &= write(CenterBarCountArray[0]);
            bRet &= write(CenterBarCountArray[1]);

            bRet &= write(SecondCenterBarCountArray[0]);
            bRet &= write(SecondCenterBarCountArray[1]);

            bRet &= write(CenterBarNoArray[0]);
            bRet &= write(CenterBarNoArray[1]);

            bRet &= write(SecondCenterBarNoArray[0]);
            bRet &= write(SecondCenterBarNoArray[1]);

            bRet &= write(EdgeBarNoArray[0]);
            bRet &= write(EdgeBarNoArray[1]);

            bRet &= write(SecondEdgeBarNoArray[0]);
            bRet &= write(SecondEdgeBarNoArray[1]);

            bRet &= write(EdgeBarPitchArray[0]);
            bRet &= write(EdgeBarPitchArray[1]);

            writeLf();

            bRet &= write(BottomBarPositionArray[0]);
            bRet &= write(BottomBarPositionArray[1]);

            bRet &= write(IsHookArray[0]);
            bRet &= write(IsHookArray[1]);

            // The final break closes the record after BottomBarPositionArray and IsHookArray.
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
            // A null or differently typed argument becomes null after the cast, and the result is
            // false.
            Db089_AspModelSectionFoundationBar m = model as Db089_AspModelSectionFoundationBar;
            if (m == null) return bRet;

            // No is skipped, so two records that differ only in No compare as equal.
            if (this.DirectionCount != m.DirectionCount) return bRet;
           
            // Comparison stops at the first mismatch. For example, CenterBarCountArray {4, 6}
            // against {4, 5} fails at index 1 and returns false before later arrays are checked.
            if (this.CenterBarWidthArray.SequenceEqual(m.CenterBarWidthArray) == false) return bRet;
            if (this.CenterBarCountArray.SequenceEqual(m.CenterBarCountArray) == false) return bRet;
            if (this.SecondCenterBarCountArray.SequenceEqual(m.SecondCenterBarCountArray) == false) return bRet;
            if (this.CenterBarNoArray.SequenceEqual(m.CenterBarNoArray) == false) return bRet;
            if (this.SecondCenterBarNoArray.SequenceEqual(m.SecondCenterBarNoArray) == false) return bRet;
            if (this.EdgeBarNoArray.SequenceEqual(m.EdgeBarNoArray) == false) return bRet;
            if (this.SecondEdgeBarNoArray.SequenceEqual(m.SecondEdgeBarNoArray) == false) return bRet;
            if (this.EdgeBarPitchArray.SequenceEqual(m.EdgeBarPitchArray) == false) return bRet;
            if (this.BottomBarPositionArray.SequenceEqual(m.BottomBarPositionArray) == false) return bRet;
            if (this.IsHookArray.SequenceEqual(m.IsHookArray) == false) return bRet;

            // Reached only when DirectionCount and all ten arrays match element by element.
            bRet = true;

            return bRet;

        }

        #endregion
    }
}
