/*
 * Serializes a wall member that carries a layer pair, an axis, a start/end axis pair, an extension
 * axis, a clear-height value and a height above the top slab. onRead takes the eight integers in
 * one run. onWrite splits them over two lines: the six placement values and a line break, then the
 * two height values and another line break. onEquals requires all eight to match.
 */
using System;
using System.Linq;

namespace AspDataBase.Model
{
    /// <summary>
    /// (040)壁部材
    /// </summary>
    public class Db036_AspModelMemberWall : AspModelAbst
    {
        /// <summary>
        /// Start and end layer numbers, allocated as two elements on first use of LayerArray.
        /// </summary>
        private int[] m_nArrayRayer;
        private int[] m_nAryAxisCross;

        /// <summary>
        /// 2-1 階ＮＯ
        /// </summary>
        public int[] LayerArray
        {
            get
            {
                if (m_nArrayRayer == null)
                {
                    m_nArrayRayer = new int[2];
                }
                return m_nArrayRayer;
            }
        }

        /// <summary>
        /// 2-2 軸ＮＯ
        /// </summary>
        public int Axis { get; set; }

        /// <summary>
        /// 2-3 始点終点軸ＮＯ
        /// </summary>
        public int[] AxisCrossArray
        {
            get
            {
                if (m_nAryAxisCross == null)
                {
                    m_nAryAxisCross = new int[2];
                }
                return m_nAryAxisCross;
            }
        }

        /// <summary>
        /// 2-4 延ばし軸ＮＯ
        /// </summary>
        public int ExtendAxis { get; set; }

        /// <summary>
        /// 3-1 階高さによる内法高さ
        /// </summary>
        public int AlongSize { get; set; }

        /// <summary>
        /// 3-2 頂部スラブ上端からの高さ
        /// </summary>
        public int TopSlopeTop { get; set; }

        /// <summary>
        /// オブジェクトより値を読み込む
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onRead()
        {
            // onRead has no step matching the line break that onWrite emits after ExtendAxis; the
            // eight values are read back to back.
            bool bRet = true;
            // 2-1 階ＮＯ
            LayerArray[0] = readInt();
            LayerArray[1] = readInt();

            // 2-2 軸ＮＯ
            Axis = readInt();

            // 2-3 始点終点軸ＮＯ
            AxisCrossArray[0] = readInt();
            AxisCrossArray[1] = readInt();

            // 2-4 延ばし軸ＮＯ
            ExtendAxis = readInt();

            // 3-1 階高さによる内法高さ
            AlongSize = readInt();

            // 3-2 頂部スラブ上端からの高さ
            TopSlopeTop = readInt();
            return bRet;
        }

        /// <summary>
        /// ASPIREへの書き込み処理
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onWrite()
        {
            bool bRet = true;

            // 2-1 階ＮＯ
            bRet &= write(LayerArray[0]);
            bRet &= write(LayerArray[1]);

            // 2-2 軸ＮＯ
            bRet &= write(Axis);

            // 2-3 始点終点軸ＮＯ
            bRet &= write(AxisCrossArray[0]);
            bRet &= write(AxisCrossArray[1]);

            // 2-4 延ばし軸ＮＯ
            bRet &= write(ExtendAxis);
            // Ends the first output line after the six placement values, so the height values go
            // on a second line.
            writeLf();

            // 3-1 階高さによる内法高さ
            bRet &= write(AlongSize);

            // 3-2 頂部スラブ上端からの高さ
            bRet &= write(TopSlopeTop);
            writeLf();

            return bRet;
        }

        /// <summary>
        /// 値を比較
        /// </summary>
        /// <param name="model">モデル</param>
        /// <returns>true:同値 false:非同値</returns>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            Db036_AspModelMemberWall w = model as Db036_AspModelMemberWall;
            if (w == null) { return bRet; }

            // Both pairs are compared element by element in order, so swapping start and end axes
            // makes two records unequal.
            if (!LayerArray.SequenceEqual(w.LayerArray)) { return bRet; }
            if (Axis != w.Axis) { return bRet; }
            if (!AxisCrossArray.SequenceEqual(w.AxisCrossArray)) { return bRet; }
            if (ExtendAxis != w.ExtendAxis) { return bRet; }
            if (AlongSize != w.AlongSize) { return bRet; }
            if (TopSlopeTop != w.TopSlopeTop) { return bRet; }
            bRet = true;
            return bRet;
        }
    }
}
