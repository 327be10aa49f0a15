/*
 * Holds one strip foundation beam record of scalar numbers and a three-element array, moving
 * twelve ints to and from a flat value sequence in the same order. No is an overridden property
 * that is neither read nor written here, yet onEquals compares No and leaves SectionNo out. When
 * isApiRecord is true, onWrite stores SectionNo negated, and onRead assigns the value as read, so
 * such a record reads back with a negative SectionNo.
 */
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
    /// <summary>
    /// 寸尻／基礎梁形状
    /// </summary>
    public class Db096_AspModelSectionFoundationStrip : AspModelAbst
    {
        #region プロパティ

        /// <summary>
        /// 寸尻／基礎梁形状ＮＯ
        /// </summary>
        public int SectionNo { set; get; }
        /// <summary>
        /// 梁ＮＯ
        /// </summary>
        override public int No { set; get; }
        /// <summary>
        /// 寸尻／基礎梁コンクリートＮＯ
        /// </summary>
        public int ConcreteNo { set; get; }
        /// <summary>
        /// 寸尻／基礎梁配筋ＮＯ
        /// </summary>
        public int BarNo { set; get; }
        /// <summary>
        /// 埋戻土データＮＯ
        /// </summary>
        public int EarthNo { set; get; }
        /// <summary>
        /// 根入れに対する底面のまわりだし
        /// </summary>
        public int Offset{ set; get; }
        /// <summary>
        /// 梁コンクリートＮＯ
        /// </summary>
        public int GirderConcreteNo { set; get; }
        /// <summary>
        /// 梁主筋本数（１／２／３次）
        /// </summary>
        public int[] GirderMainBarNoArray
        {
            get
            {
                // Allocates a zero-filled three-element array on first access, one slot each for
                // stages 1, 2 and 3 per the comment, and returns the same instance thereafter.
                // Index 3 or above throws.
                if (this.m_nAryNoBarMainGirder == null)
                { this.m_nAryNoBarMainGirder = new int[3]; }
                return this.m_nAryNoBarMainGirder;
            }
        }
        /// <summary>
        /// STPＮＯ
        /// </summary>
        public int STPNo { set; get; }
        /// <summary>
        /// 梁ハンチ配筋ＮＯ
        /// </summary>
        public int WebBarNo { set; get; }
        /// <summary>
        /// 幅止筋ＮＯ
        /// </summary>
        public int SpaceBarNo { set; get; }        
        #endregion

        #region メンバー変数

        /// <summary>梁主筋本数（１／２／３次）配列</summary>
        private int[] m_nAryNoBarMainGirder; 

        #endregion

        #region 読み込み/書き込み


        /// <summary>
        /// ファイル読み込み
        /// </summary>
        /// <returns></returns>
        protected override bool onRead()
        {
            // bRet stays true, so onRead reports success whenever it reaches its end.
            bool bRet = true;

            // Reads twelve ints: six scalars, the three array entries, then STPNo, WebBarNo and
            // SpaceBarNo, matching onWrite value for value.
            SectionNo = readInt();
            ConcreteNo = readInt();
            BarNo = readInt();
            EarthNo = readInt();
            Offset = readInt();
            GirderConcreteNo = readInt();

            GirderMainBarNoArray[0] = readInt();
            GirderMainBarNoArray[1] = readInt();
            GirderMainBarNoArray[2] = readInt();

            STPNo = readInt();
            WebBarNo = readInt();
            SpaceBarNo = readInt();
          
            return bRet;
        }

        /// <summary>
        /// ファイル書き込み
        /// </summary>
        /// <returns></returns>
        protected override bool onWrite()
        {
            bool bRet = true;

            // With isApiRecord true, SectionNo 7 is written as -7; with it false, 7 is written
            // unchanged. A SectionNo of 0 is written as 0 either way.
            bRet &= write(isApiRecord ? -SectionNo : SectionNo);
            // &= evaluates every write even after a failure, so the result is false if any of the
            // twelve returned false.
            bRet &= write(ConcreteNo);
            bRet &= write(BarNo);
            bRet &= write(EarthNo);
            bRet &= write(Offset);
            bRet &= write(GirderConcreteNo);

            bRet &= write(GirderMainBarNoArray[0]);
            bRet &= write(GirderMainBarNoArray[1]);
            bRet &= write(GirderMainBarNoArray[2]);

            bRet &= write(STPNo);
            bRet &= write(WebBarNo);
            bRet &= write(SpaceBarNo);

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
            // A null argument or a model of another type fails the cast, and the method returns
            // false.
            Db096_AspModelSectionFoundationStrip m = model as Db096_AspModelSectionFoundationStrip;
            if (m == null) return bRet;

            // The comparison covers No and the remaining fields in order but not SectionNo, and
            // returns false at the first difference.
            if (this.No != m.No) return bRet;
            if (this.ConcreteNo != m.ConcreteNo) return bRet;
            if (this.BarNo != m.BarNo) return bRet;
            if (this.EarthNo != m.EarthNo) return bRet;
            if (this.Offset != m.Offset) return bRet;
            if (this.GirderConcreteNo != m.GirderConcreteNo) return bRet;
            if (this.GirderMainBarNoArray.SequenceEqual(m.GirderMainBarNoArray) == false) return bRet;
            if (this.STPNo != m.STPNo) return bRet;
            if (this.WebBarNo != m.WebBarNo) return bRet;
            if (this.SpaceBarNo != m.SpaceBarNo) return bRet;

            bRet = true;

            return bRet;

        }

        #endregion

    }
}
