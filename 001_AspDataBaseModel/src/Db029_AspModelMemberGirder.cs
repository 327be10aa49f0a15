/*
 * Holds one girder-with-joint record of seven ints, moves it to and from a flat value sequence,
 * and compares two records field by field. onRead and onWrite walk LayerNo, AxisNo, both
 * AxisCrossArray entries, AxisBase, PointBase and JointPosition in the same order. That shared
 * order is what lets a written record be read back, and reordering one method without the other
 * shifts every later value.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
    /// <summary>
    /// 継手付き梁形状
    /// </summary>
    [Serializable]
    [XmlRoot("GirderJoint")]
    public class Db029_AspModelMemberGirder : AspModelAbst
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
                // Creates a zero-filled two-element array on first access and returns that
                // instance from then on. onRead depends on this to assign element 0 (start) and
                // element 1 (end) without allocating.
                if (this.m_nAryAxisCross == null)
                { this.m_nAryAxisCross = new int[2]; }
                return this.m_nAryAxisCross;
            }
        }
        /// <summary>
        /// 鉛直面の通り芯
        /// </summary>
        public int AxisBase { set; get; }
        /// <summary>
        /// 鉛直面の通り芯上の下地点
        /// </summary>
        public int PointBase { set; get; }
        /// <summary>
        /// 継ぎ手位置（０＝下地点　＞０＝時計周りに回転）
        /// </summary>
        public int JointPosition { set; get; }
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
            // bRet is not changed below, so the method reports true whenever it runs to its end.
            bool bRet = true;

            LayerNo = readInt();
            AxisNo = readInt();

            AxisCrossArray[0] = readInt();
            AxisCrossArray[1] = readInt();

            AxisBase = readInt();
            PointBase = readInt();
            JointPosition = readInt();

            return bRet;
        }

        /// <summary>
        /// ファイル書き込み
        /// </summary>
        /// <returns></returns>
        protected override bool onWrite()
        {
            bool bRet = true;

            // Because &= does not short-circuit, all seven values are written even after a failed
            // write, and the return is true only if each write returned true.
            bRet &= write(LayerNo);
            bRet &= write(AxisNo);
            bRet &= write(AxisCrossArray[0]);
            bRet &= write(AxisCrossArray[1]);
            bRet &= write(AxisBase);
            bRet &= write(PointBase);
            bRet &= write(JointPosition);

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
            // A null argument or a record of another type fails the cast and yields false.
            Db029_AspModelMemberGirder m = model as Db029_AspModelMemberGirder;
            if (m == null) return bRet;

            if (this.LayerNo != m.LayerNo) return bRet;
            if (this.AxisNo != m.AxisNo) return bRet;
            // SequenceEqual compares element by element, so crossings {1, 3} and {1, 4} differ at
            // index 1 and the method returns false.
            if (this.AxisCrossArray.SequenceEqual(m.AxisCrossArray) == false) return bRet;
            if (this.AxisBase != m.AxisBase) return bRet;
            if (this.PointBase != m.PointBase) return bRet;
            if (this.JointPosition != m.JointPosition) return bRet;

            bRet = true;

            return bRet;

        }

        #endregion
    }
}
