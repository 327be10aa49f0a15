/*
 * Represents a wall member by its start and end layer numbers, an axis number, start and end axis
 * numbers and a section list number, all integers. onRead and onWrite move these six values
 * through the base class's stream in the same fixed order, with onWrite ending the record with one
 * line break. onEquals compares all of them.
 */
using System;
using System.Linq;

namespace AspDataBase.Model
{
    /// <summary>
    /// (039)壁部材
    /// </summary>
    public class Db035_AspModelMemberWall : AspModelAbst
    {
        /// <summary>
        /// Created on first access as two elements, but LayerNoArray's setter can replace it with
        /// any array.
        /// </summary>
        private int[] m_aryNoLayer;
        private int[] m_aryNoAxis;

        /// <summary>
        /// (1)階ＮＯの始点終点
        /// </summary>
        public int[] LayerNoArray
        {
            get
            {
                if (m_aryNoLayer == null)
                {
                    m_aryNoLayer = new int[2];
                }
                return m_aryNoLayer;
            }
            // A replacement must hold at least two elements, since onRead, onWrite and onEquals
            // use indexes 0 and 1; assigning null makes the next get create a fresh zeroed pair.
            set
            {
                m_aryNoLayer = value;
            }
        }

        /// <summary>
        /// (2)軸ＮＯ
        /// </summary>
        public int AxisNo { get; set; }

        /// <summary>
        /// (3)始点終点軸ＮＯ
        /// </summary>
        public int[] AxisNoArray
        {
            get
            {
                if (m_aryNoAxis == null)
                {
                    m_aryNoAxis = new int[2];
                }
                return m_aryNoAxis;
            }
        }

        /// <summary>
        /// (4)断面リスト
        /// </summary>
        public int SectionNo { get; set; }

        /// <summary>
        /// ASPIREよりデータの読込
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onRead()
        {
            // bRet is never changed, so reading reports true whenever it finishes.
            bool bRet = true;

            //	2-1 階ＮＯの始点終点
            LayerNoArray[0] = readInt();
            LayerNoArray[1] = readInt();

            //	2-2 軸ＮＯ
            AxisNo = readInt();

            //	2-3 始点終点軸ＮＯ
            AxisNoArray[0] = readInt();
            AxisNoArray[1] = readInt();

            //	2-4 断面リスト
            SectionNo = readInt();

            return bRet;
        }

        /// <summary>
        /// ASPIREへの書き込み処理
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onWrite()
        {
            bool bRet = true;

            //	2-1 階ＮＯの始点終点
            bRet &= write(LayerNoArray[0]);
            bRet &= write(LayerNoArray[1]);

            //	2-2 軸ＮＯ
            bRet &= write(AxisNo);

            //	2-3 始点終点軸ＮＯ
            bRet &= write(AxisNoArray[0]);
            bRet &= write(AxisNoArray[1]);

            //	2-4 断面リスト
            bRet &= write(SectionNo);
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
            Db035_AspModelMemberWall w = model as Db035_AspModelMemberWall;
            if (w == null) { return bRet; }

            // SequenceEqual checks length and each element in order, so a layer pair 1,2 differs
            // from 2,1.
            if (!LayerNoArray.SequenceEqual(w.LayerNoArray)) { return bRet; }
            if (AxisNo != w.AxisNo) { return bRet; }
            if (!AxisNoArray.SequenceEqual(w.AxisNoArray)) { return bRet; }
            if (SectionNo != w.SectionNo) { return bRet; }
            bRet = true;
            return bRet;
        }
    }
}
