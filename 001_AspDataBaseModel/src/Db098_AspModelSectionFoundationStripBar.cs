/*
 * Holds one strip foundation reinforcement record: a number and four three-element int arrays, one
 * slot each for stages 1, 2 and 3 per the comments. onRead takes 13 ints in this order: SectionNo,
 * then all three entries of the diameters, pitches, transverse diameters and transverse counts.
 * onWrite emits the same 13 in that order and ends with one writeLf. onEquals compares the four
 * arrays only, not SectionNo. The lazy getters let onRead assign elements on a fresh instance.
 */
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
    /// <summary>
    /// 寸尻/基礎梁配筋
    /// </summary>
    public class Db098_AspModelSectionFoundationStripBar : AspModelAbst
    {
        #region プロパティ
              
        /// <summary>
        /// 寸尻/基礎梁配筋ＮＯ
        /// </summary>
        public int SectionNo { set; get; }
        /// <summary>
        /// 主筋鉄筋径（１／２／３次×幅）
        /// </summary>
        public int[] BarDiameterNoArray
        {
            get
            {
                // Each getter here allocates a zero-filled three-element array on first access and
                // returns that same instance afterwards. Valid indices are 0 to 2, and the arrays
                // cannot be replaced, only filled.
                if (this.m_nAryNumberDiameter == null)
                { this.m_nAryNumberDiameter = new int[3]; }
                return this.m_nAryNumberDiameter;
            }
        }
        /// <summary>
        /// 主筋ピッチ（１／２／３次×幅）
        /// </summary>            
        public int[] BarPitchArray
        {
            get
            {
                if (this.m_nAryPitchBar == null)
                { this.m_nAryPitchBar = new int[3]; }
                return this.m_nAryPitchBar;
            }
        }
        /// <summary>
        /// 補強用横筋鉄筋仕様ＮＯ（１／２／３次×長さ方向）
        /// </summary>
        public int[] TransbersBarDiameterNoArray
        {
            get
            {
                if (this.m_nAryNoBarTransbers == null)
                { this.m_nAryNoBarTransbers = new int[3]; }
                return this.m_nAryNoBarTransbers;
            }
        }
        /// <summary>
        /// 補強用横筋本数（１／２／３次×長さ方向）
        /// </summary>
        public int[] TransbersBarCountArray
        {
            get
            {
                if (this.m_nAryCountBarTransbers == null)
                { this.m_nAryCountBarTransbers = new int[3]; }
                return this.m_nAryCountBarTransbers;
            }
        }
        
        #endregion

        #region メンバー変数
        /// <summary>主筋鉄筋１／２／３次×幅</summary>
        private int[] m_nAryNumberDiameter;
        /// <summary>主筋ピッチ（１／２／３次×幅）</summary>
        private int[] m_nAryPitchBar;
        /// <summary>補強用横筋鉄筋仕様ＮＯ（１／２／３次×長さ方向）</summary>
        private int[] m_nAryNoBarTransbers;
        /// <summary>補強用横筋本数（１／２／３次×長さ方向）</summary>
        private int[] m_nAryCountBarTransbers; 
        #endregion

        #region 読み込み/書き込み

        /// <summary>
        /// ファイル読み込み
        /// </summary>
        /// <returns></returns>
        protected override bool onRead()
        {
            // bRet never changes, so onRead returns true whenever it completes.
            bool bRet = true;

            SectionNo = readInt();

            // Each array is read whole, element 0 to 2, before the next one starts. The order
            // matches onWrite, so a pitch array of {200, 150, 100} written there comes back in the
            // same slots.
            BarDiameterNoArray[0] = readInt();
            BarDiameterNoArray[1] = readInt();
            BarDiameterNoArray[2] = readInt();
            
            BarPitchArray[0] = readInt();
            BarPitchArray[1] = readInt();
            BarPitchArray[2] = readInt();

            TransbersBarDiameterNoArray[0] = readInt();
            TransbersBarDiameterNoArray[1] = readInt();
            TransbersBarDiameterNoArray[2] = readInt();

            TransbersBarCountArray[0] = readInt();
            TransbersBarCountArray[1] = readInt();
            TransbersBarCountArray[2] = readInt();

            return bRet;
        }

        /// <summary>
        /// ファイル書き込み
        /// </summary>
        /// <returns></returns>
        protected override bool onWrite()
        {
            bool bRet = true;

            // &= evaluates every write even after one fails, and the result is false if any of the
            // thirteen returned false.
            bRet &= write(SectionNo);

            bRet &= write(BarDiameterNoArray[0]);
            bRet &= write(BarDiameterNoArray[1]);
            bRet &= write(BarDiameterNoArray[2]);

            bRet &= write(BarPitchArray[0]);
            bRet &= write(BarPitchArray[1]);
            bRet &= write(BarPitchArray[2]);

            bRet &= write(TransbersBarDiameterNoArray[0]);
            bRet &= write(TransbersBarDiameterNoArray[1]);
            bRet &= write(TransbersBarDiameterNoArray[2]);

            bRet &= write(TransbersBarCountArray[0]);
            bRet &= write(TransbersBarCountArray[1]);
            bRet &= write(TransbersBarCountArray[2]);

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
            Db098_AspModelSectionFoundationStripBar m = model as Db098_AspModelSectionFoundationStripBar;
            if (m == null) return bRet;

            // SectionNo is not compared, so two records with different numbers but equal arrays
            // are equal. Checking stops at the first array that differs element-wise; transverse
            // counts {2, 2, 0} against {2, 2, 1} return false.
            if (this.BarDiameterNoArray.SequenceEqual(m.BarDiameterNoArray) == false) return bRet;

            if (this.BarPitchArray.SequenceEqual(m.BarPitchArray) == false) return bRet;

            if (this.TransbersBarDiameterNoArray.SequenceEqual(m.TransbersBarDiameterNoArray) == false) return bRet;

            if (this.TransbersBarCountArray.SequenceEqual(m.TransbersBarCountArray) == false) return bRet;

            bRet = true;

            return bRet;

        }

        #endregion
    }
}
