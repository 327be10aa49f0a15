/*
 * Holds one girder record of five ints and a double, moves it to and from a flat sequence of
 * values, and compares two records field by field. onRead and onWrite visit the same six values in
 * the same order: LayerNo, AxisNo, both cross entries, AlongSize, then SlopeTop. Any field added
 * to one method must go in the same place in the other. AxisCrossArray is created on first use, so
 * onRead can fill it by index on a fresh instance.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
    /// <summary>
    /// 梁形状
    /// </summary>
    [Serializable]
    [XmlRoot("Girder")]
    public class Db028_AspModelMemberGirder : AspModelAbst
    {
        #region プロパティ

        /// <summary>
        /// 構面ＮＯ
        /// </summary>
        public int LayerNo { set; get; }
        /// <summary>
        /// 通りＮＯ
        /// </summary>
        public int AxisNo { set; get; }
        /// <summary>
        /// 通り芯交差（１：始端　２：終端）
        /// </summary>
        public int[] AxisCrossArray
        {
            get
            {
                // Allocates a zero-filled two-element array on first access and returns that same
                // instance afterwards, so writes through an index persist. Index 0 is the start
                // and 1 the end; any other index throws.
                if (this.m_nAryAxisCross == null)
                { this.m_nAryAxisCross = new int[2]; }
                return this.m_nAryAxisCross;
            }
        }
        /// <summary>
        /// 通り芯沿い寸法
        /// </summary>
        public int AlongSize { set; get; }
        /// <summary>
        /// 天端勾配
        /// </summary>
        public Double SlopeTop { set; get; }
        #endregion

        #region メンバー変数

        /// <summary>通り芯交差（１：始端　２：終端）配列</summary>
        private int[] m_nAryAxisCross; 

        #endregion

        #region 読み込み/書き込み
        
        /// <summary>
        /// ファイル読み込み
        /// </summary>
        /// <returns></returns>
        protected override bool onRead()
        {
            // bRet is never cleared, so onRead returns true whenever it finishes without an
            // exception.
            bool bRet = true;

            LayerNo = readInt();
            AxisNo = readInt();

            AxisCrossArray[0] = readInt();
            AxisCrossArray[1] = readInt();

            AlongSize = readInt();
            SlopeTop = readDouble();

            return bRet;
        }

        /// <summary>
        /// ファイル書き込み
        /// </summary>
        /// <returns></returns>
        protected override bool onWrite()
        {
            bool bRet = true;

            // The &= operator on bool evaluates both sides, so every value is written even after
            // one write returns false, and the result is false if any of them did.
            bRet &= write(LayerNo);
            bRet &= write(AxisNo);
            bRet &= write(AxisCrossArray[0]);
            bRet &= write(AxisCrossArray[1]);
            bRet &= write(AlongSize);
            bRet &= write(SlopeTop);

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
            Db028_AspModelMemberGirder m = model as Db028_AspModelMemberGirder;
            if (m == null) return bRet;

            if (this.LayerNo != m.LayerNo) return bRet;
            if (this.AxisNo != m.AxisNo) return bRet;
            if (this.AxisCrossArray.SequenceEqual(m.AxisCrossArray) == false) return bRet;
            if (this.AlongSize != m.AlongSize) return bRet;
            // The double is compared exactly with no tolerance, so 0.1 and 0.1000001 count as
            // different.
            if (this.SlopeTop != m.SlopeTop) return bRet;

            bRet = true;

            return bRet;

        }

        #endregion
    }
}
