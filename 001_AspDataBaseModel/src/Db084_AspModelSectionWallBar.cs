/*
 * Maps a wall-bar layout row of nine integers, in one fixed order: number, direction, type, two
 * bar material numbers, pitch, and the number, position and count of end bars. Rows are read and
 * written in that order, with a line break after writing. No is written as is, with no API-record
 * negation. onEquals compares every field except No.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
    /// <summary>
    /// (065)壁筋配置
    /// </summary>
    public class Db084_AspModelSectionWallBar : AspModelAbst
    {
        /// <summary>
        /// Inner and outer face bar material numbers at indexes 0 and 1, created on first access of
        /// BarMaterialNo.
        /// </summary>
        private int[] m_aryNoMaterialBar;

        /// <summary>
        /// (8)断面番号
        /// </summary>
        public override int No { get; set; }

        /// <summary>
        /// (1)壁方向
        /// </summary>
        public int Direction { get; set; }

        /// <summary>
        /// (2)壁鉄筋種別
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// (3),(4)内面用・外面用(直線の上面・背面用)鉄筋番号
        /// </summary>
        public int[] BarMaterialNo
        {
            get
            {
                if (m_aryNoMaterialBar == null)
                {
                    m_aryNoMaterialBar = new int[2];
                }
                return m_aryNoMaterialBar;
            }
        }

        /// <summary>
        /// (5)間隔
        /// </summary>
        public int Pitch { get; set; }

        /// <summary>
        /// (8)差し筋番号
        /// </summary>
        public int EndBarNo { get; set; }

        /// <summary>
        /// (9)差し筋配置位置
        /// </summary>
        public int EndBarPosition { get; set; }

        /// <summary>
        /// (10)差し筋の本数
        /// </summary>
        public int EndBarCount { get; set; }

        /// <summary>
        /// ASPIREよりデータの読込
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onRead()
        {
            bool bRet = true;


            // This order fixes the stream layout and must stay identical to onWrite, since values
            // are matched by position only.
            No = readInt();
            Direction = readInt();
            Type = readInt();
            BarMaterialNo[0] = readInt();
            BarMaterialNo[1] = readInt();
            Pitch = readInt();
            EndBarNo = readInt();
            EndBarPosition = readInt();
            EndBarCount = readInt();

            return bRet;
        }

        /// <summary>
        /// ASPIREへの書き込み処理
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onWrite()
        {
            bool bRet = true;


            bRet &= write(No);
            bRet &= write(Direction);
            bRet &= write(Type);
            bRet &= write(BarMaterialNo[0]);
            bRet &= write(BarMaterialNo[1]);
            bRet &= write(Pitch);
            bRet &= write(EndBarNo);
            bRet &= write(EndBarPosition);
            bRet &= write(EndBarCount);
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
            Db084_AspModelSectionWallBar b = model as Db084_AspModelSectionWallBar;
            if (b == null) { return bRet; }
            // No is not compared, so two rows differing only by number are equal.
            if (Direction != b.Direction) { return bRet; }
            if (Type != b.Type) { return bRet; }
            if (!BarMaterialNo.SequenceEqual(b.BarMaterialNo)) { return bRet; }
            if (Pitch != b.Pitch) { return bRet; }
            if (EndBarNo != b.EndBarNo) { return bRet; }
            if (EndBarPosition != b.EndBarPosition) { return bRet; }
            if (EndBarCount != b.EndBarCount) { return bRet; }
            bRet = true;
            return bRet;
        }
    }
}
