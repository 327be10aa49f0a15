/*
 * Maps a wall section of nine integers: number, thickness, type, two main-bar numbers, a spacer
 * bar number, two cover values and structural thickness. onRead and onWrite use this order, and
 * onWrite ends with one line break. When the base class marks the record as an API record, the
 * number is written negated, while onRead stores whatever sign it finds. onEquals compares all
 * nine values, including No.
 */
using System;
using System.Linq;

namespace AspDataBase.Model
{
    /// <summary>
    /// (064)壁断面
    /// </summary>
    public class Db082_AspModelSectionWall : AspModelAbst
    {
        /// <summary>
        /// Two main-bar numbers at indexes 0 and 1, created on first use of MainBarNoArray.
        /// </summary>
        private int[] m_aryNoBarMain;
        /// <summary>
        /// Two cover values at indexes 0 and 1, created on first use of CoverArray.
        /// </summary>
        private int[] m_aryCover;

        /// <summary>
        /// (14)断面番号
        /// </summary>
        public override int No { get; set; }

        /// <summary>
        /// (1)壁厚
        /// </summary>
        public int Thick { get; set; }

        /// <summary>
        /// (2)壁種別
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// (3),(4)主筋鉄筋
        /// </summary>
        public int[] MainBarNoArray
        {
            get
            {
                if (m_aryNoBarMain == null)
                {
                    m_aryNoBarMain = new int[2];
                }
                return m_aryNoBarMain;
            }
        }

        /// <summary>
        /// (5)スペーサー
        /// </summary>
        public int SpaceBarNo { get; set; }

        /// <summary>
        /// (6),(7)かぶり
        /// </summary>
        public int[] CoverArray
        {
            get
            {
                if (m_aryCover == null)
                {
                    m_aryCover = new int[2];
                }
                return m_aryCover;
            }
        }

        /// <summary>
        /// (8)構造体厚
        /// </summary>
        public int StructureThick { get; set; }

        /// <summary>
        /// ASPIREよりデータの読込
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onRead()
        {
            bool bRet = true;

            No = readInt();
            Thick = readInt();
            Type = readInt();
            MainBarNoArray[0] = readInt();
            MainBarNoArray[1] = readInt();
            SpaceBarNo = readInt();
            CoverArray[0] = readInt();
            CoverArray[1] = readInt();
            StructureThick = readInt();

            return bRet;
        }

        /// <summary>
        /// ASPIREへの書き込み処理
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onWrite()
        {
            bool bRet = true;

            // For an API record, No 7 goes out as -7; otherwise it is written unchanged. Reading
            // that -7 back yields -7, as onRead does not undo the sign.
            bRet &= write(isApiRecord ? -No : No);
            bRet &= write(Thick);
            bRet &= write(Type);
            bRet &= write(MainBarNoArray[0]);
            bRet &= write(MainBarNoArray[1]);
            bRet &= write(SpaceBarNo);
            bRet &= write(CoverArray[0]);
            bRet &= write(CoverArray[1]);
            bRet &= write(StructureThick);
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
            Db082_AspModelSectionWall w = model as Db082_AspModelSectionWall;
            if (w == null) { return bRet; }
            // No is part of the comparison here, so identical sections with different numbers are
            // unequal.
            if (No != w.No) { return bRet; }
            if (Thick != w.Thick) { return bRet; }
            if (Type != w.Type) { return bRet; }
            if (!MainBarNoArray.SequenceEqual(w.MainBarNoArray)) { return bRet; }
            if (SpaceBarNo != w.SpaceBarNo) { return bRet; }
            if (!CoverArray.SequenceEqual(w.CoverArray)) { return bRet; }
            if (StructureThick != w.StructureThick) { return bRet; }
            bRet = true;
            return bRet;
        }
    }
}
