/*
 * Holds one brace section record made of two scalars and four two-element int arrays, with index 0
 * for the upper side and 1 for the lower per the array comments. onRead fills the fields from ten
 * consecutive ints, onWrite emits the same ten in the same order, and onEquals compares every one
 * of them. The arrays are created lazily by their getters, so reading can index into them on a
 * fresh instance.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
    /// <summary>
    /// ブレース形状データクラス
    /// </summary>
    [Serializable]
    [XmlRoot("BraceSection")]
    public class Db079_AspModelSectionBrace : AspModelAbst
    {
        #region プロパティ

        /// <summary>
        /// 構面ＮＯ
        /// </summary>
        public int LayerNo { set; get; }
        /// <summary>
        /// 構造種別ＮＯ
        /// </summary>
        public int SectionNo { set; get; }
        /// <summary>
        /// 強度（上：１、下：２）
        /// </summary>
        public int[] WeightArray
        {
            get
            {
                // Each array getter allocates a zero-filled two-element array on first access and
                // afterwards returns that same instance. There is no setter, so callers change
                // values by index, and only indices 0 and 1 are valid.
                if (this.m_nAryWeights == null)
                { this.m_nAryWeights = new int[2]; }
                return this.m_nAryWeights;
            }
        }
        /// <summary>
        /// 板厚（上：１、下：２）
        /// </summary>
        public int[] ThickArray
        {
            get
            {
                if (this.m_nAryThick == null)
                { this.m_nAryThick = new int[2]; }
                return this.m_nAryThick;
            }
        }
        /// <summary>
        /// ジョイントＮＯ（上：１、下：２）
        /// </summary>
        public int[] JointNoArray
        {
            get
            {
                if (this.m_nAryNoJoint == null)
                { this.m_nAryNoJoint = new int[2]; }
                return this.m_nAryNoJoint;
            }
        }
        /// <summary>
        /// ブレース下端ジョイント配置位置（レベルから下がり
        /// </summary>
        public int[] JointPosArray
        {
            get
            {
                if (this.m_nAryPosJoint == null)
                { this.m_nAryPosJoint = new int[2]; }
                return this.m_nAryPosJoint;
            }
        }

        #endregion

        #region メンバー変数

        /// <summary>強度（上：１、下：２）配列</summary>
        private int[] m_nAryWeights;
        /// <summary>板厚（上：１、下：２）配列</summary>
        private int[] m_nAryThick;
        /// <summary>ジョイントＮＯ（上：１、下：２）配列</summary>
        private int[] m_nAryNoJoint;
        /// <summary>ブレース下端ジョイント配置位置（レベルから下がり）配列</summary>
        private int[] m_nAryPosJoint; 

        #endregion

        #region 読み込み/書き込み
        /// <summary>
        /// ファイル読み込み
        /// </summary>
        /// <returns></returns>
        protected override bool onRead()
        {
            // Reads ten ints: LayerNo and SectionNo, then the upper and lower entry of each array
            // in the order weights, thickness, joint number, joint position.
            bool bRet = true;

            LayerNo = readInt();
            SectionNo = readInt();
            WeightArray[0] = readInt();
            WeightArray[1] = readInt();
            ThickArray[0] = readInt();
            ThickArray[1] = readInt();
            JointNoArray[0] = readInt();
            JointNoArray[1] = readInt();
            JointPosArray[0] = readInt();
            JointPosArray[1] = readInt();

            return bRet;
        }

        /// <summary>
        /// ファイル書き込み
        /// </summary>
        /// <returns></returns>
        protected override bool onWrite()
        {
            // The write order must stay identical to the read order in onRead. Swapping ThickArray
            // and WeightArray here, for instance, would make a reader load thicknesses as weights.
            bool bRet = true;

            // &= evaluates each write even after an earlier one returned false, so the whole
            // record is always attempted and the result is the AND of all ten.
            bRet &= write(LayerNo);
            bRet &= write(SectionNo);
            bRet &= write(WeightArray[0]);
            bRet &= write(WeightArray[1]);
            bRet &= write(ThickArray[0]);
            bRet &= write(ThickArray[1]);
            bRet &= write(JointNoArray[0]);
            bRet &= write(JointNoArray[1]);
            bRet &= write(JointPosArray[0]);
            bRet &= write(JointPosArray[1]);
            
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
            // If model is null or not this type, the cast yields null and the method returns
            // false.
            Db079_AspModelSectionBrace m = model as Db079_AspModelSectionBrace;

            if (m == null) return bRet;

            if (this.LayerNo != m.LayerNo) return bRet;
            if (this.SectionNo != m.SectionNo) return bRet;
            // Each array is compared element by element, so two braces whose weights are {1, 2}
            // and {2, 1} are not equal.
            if (this.WeightArray.SequenceEqual(m.WeightArray) == false) return bRet;
            if (this.ThickArray.SequenceEqual(m.ThickArray) == false) return bRet;
            if (this.JointNoArray.SequenceEqual(m.JointNoArray) == false) return bRet;
            if (this.JointPosArray.SequenceEqual(m.JointPosArray) == false) return bRet;

            bRet = true;

            return bRet;

        }

        #endregion
    }
}
