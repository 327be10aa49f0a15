/*
 * Holds one tapered pile reinforcement record: a number, two Z-direction scalars and ten
 * two-element int arrays, each holding an upper and a lower entry per its comments. onRead reads
 * 23 ints straight through, and onWrite writes the same 23 in the same order with writeLf calls
 * after the 3rd, 19th and 23rd value. onEquals compares both Z scalars and every array but not No.
 * The arrays are created lazily, so onRead can assign their elements on a fresh instance.
 */
using System.Linq;

namespace AspDataBase.Model
{
    /// <summary>
    /// 杭配筋形状データクラス
    /// </summary>
    public class Db090_AspModelSectionFoundationBarTaper : AspModelAbst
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
        public int DirectionZCount { set; get; }
        /// <summary>
        /// Ｚ方向配筋鉄筋仕様ＮＯ
        /// </summary>
        /// <remarks>根入部のみ</remarks>
        public int DirectionZBarNo { set; get; }
        /// <summary>
        /// 中央部鉄筋巾(上、下)
        /// </summary>
        public int[] CenterBarWidthArray
        {
            get
            {
                // Every array getter in this class allocates a zero-filled two-element array on
                // first access and returns that same instance afterwards. Element writes persist,
                // there is no setter, and indices other than 0 and 1 throw.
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
        /// 上側鉄筋位置(下、上フェースから)
        /// </summary>
        public int[] TopBarPositionArray
        {
            get
            {
                if (this.m_aryPositionBarTop == null)
                { this.m_aryPositionBarTop = new int[2]; }
                return this.m_aryPositionBarTop;
            }
        }
        /// <summary>
        /// フック付き有無（０＝なし　１＝あり）(上、下)
        /// </summary>
        public int[] IsHookArray
        {
            get
            {
                // Holds 0 or 1 per the comment, but no range check is made here, so any int read
                // is kept as is.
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

        /// <summary>上側鉄筋位置(下、上フェースから)配列</summary>
        private int[] m_aryPositionBarTop;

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

            // No is read first and written first in onWrite, though onEquals does not compare it.
            No = readInt();

            DirectionZCount = readInt();
            // Unlike the FoundationBar record, this one carries a third scalar here, so the arrays
            // start at the fourth value rather than the third.
            DirectionZBarNo = readInt();

            // The arrays follow pairwise, element 0 then element 1, in declared order through
            // IsHookArray, giving 20 ints after the three scalars.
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

            TopBarPositionArray[0] = readInt();
            TopBarPositionArray[1] = readInt();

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
            // Produces 23 values in exactly the order onRead consumes them. Changing the order or
            // count in one method without the other puts every later value into the wrong
            // property.
            bool bRet = true;

            // &= evaluates each write even after a failure, so the result is false if any write
            // returned false. The writeLf calls do not affect it.
            bRet &= write(No);

            bRet &= write(DirectionZCount);
            bRet &= write(DirectionZBarNo);
            // First break, after the three scalars. The second comes after the 16 values through
            // EdgeBarPitchArray, and the last after TopBarPositionArray and IsHookArray.
            writeLf();

            // Pairs go out element 0 first; CenterBarWidthArray {300, 250} is written as 300 then
            // 250, the order onRead expects.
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

            bRet &= write(TopBarPositionArray[0]);
            bRet &= write(TopBarPositionArray[1]);

            bRet &= write(IsHookArray[0]);
            bRet &= write(IsHookArray[1]);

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
            // A null or differently typed argument becomes null after the cast, and the method
            // returns false.
            Db090_AspModelSectionFoundationBarTaper m = model as Db090_AspModelSectionFoundationBarTaper;
            if (m == null) return bRet;

            // No is skipped, so records differing only in No compare as equal.
            if (this.DirectionZCount != m.DirectionZCount) return bRet;
            if (this.DirectionZBarNo != m.DirectionZBarNo) return bRet;
           
            // Checks stop at the first mismatch. For example, EdgeBarPitchArray {150, 200} against
            // {150, 250} fails at index 1 and returns false without checking later arrays.
            if (this.CenterBarWidthArray.SequenceEqual(m.CenterBarWidthArray) == false) return bRet;
            if (this.CenterBarCountArray.SequenceEqual(m.CenterBarCountArray) == false) return bRet;
            if (this.SecondCenterBarCountArray.SequenceEqual(m.SecondCenterBarCountArray) == false) return bRet;
            if (this.CenterBarNoArray.SequenceEqual(m.CenterBarNoArray) == false) return bRet;
            if (this.SecondCenterBarNoArray.SequenceEqual(m.SecondCenterBarNoArray) == false) return bRet;
            if (this.EdgeBarNoArray.SequenceEqual(m.EdgeBarNoArray) == false) return bRet;
            if (this.SecondEdgeBarNoArray.SequenceEqual(m.SecondEdgeBarNoArray) == false) return bRet;
            if (this.EdgeBarPitchArray.SequenceEqual(m.EdgeBarPitchArray) == false) return bRet;
            if (this.TopBarPositionArray.SequenceEqual(m.TopBarPositionArray) == false) return bRet;

            if (this.IsHookArray.SequenceEqual(m.IsHookArray) == false) return bRet;
          
            // Reached only when both Z scalars and all ten arrays match element by element.
            bRet = true;

            return bRet;

        }

        #endregion
    }
}
