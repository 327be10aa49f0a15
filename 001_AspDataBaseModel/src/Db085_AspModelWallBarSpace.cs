/*
 * Holds one wall-bar spacing row of four integers (number, count, bar number and pitch), read and
 * written in that order, with a line break after writing.
 */
using System;
using System.Linq;

namespace AspDataBase.Model
{
    /// <summary>
    /// (067)壁筋間隔
    /// </summary>
    public class Db085_AspModelWallBarSpace : AspModelAbst
    {
        /// <summary>
        /// 番号
        /// </summary>
        public override int No { get; set; }

        /// <summary>
        /// 本数
        /// </summary>
        public int Count { get; set; }
        /// <summary>
        /// 鉄筋番号
        /// </summary>
        public int BarNo { get; set; }
        /// <summary>
        /// 配置間隔
        /// </summary>
        public int Pitch { get; set; }

        /// <summary>
        /// ASPIREよりデータの読込
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onRead()
        {
            bool bRet = true;

            // bRet never changes, so reading returns true whenever all four reads complete.
            No = readInt();
            Count = readInt();
            BarNo = readInt();
            Pitch = readInt();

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
            bRet &= write(Count);
            bRet &= write(BarNo);
            bRet &= write(Pitch);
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
            Db085_AspModelWallBarSpace b = model as Db085_AspModelWallBarSpace;
            if (b == null) { return bRet; }
            // Equality checks Count, BarNo and Pitch but not No. For example, rows 3 and 4 that
            // both have 2 bars of bar 5 at pitch 200 compare equal.
            if (Count != b.Count) { return bRet; }
            if (BarNo != b.BarNo) { return bRet; }
            if (Pitch != b.Pitch) { return bRet; }
            bRet = true;
            return bRet;
        }
    }
}
