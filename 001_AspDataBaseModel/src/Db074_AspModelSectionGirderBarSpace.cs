/*
 * Stores one bar-spacing row as a number, a bar number and a pitch, read and written in that
 * order, with a line break after the write.
 */
namespace AspDataBase.Model
{
    /// <summary>
    /// (058)端部梁筋本数
    /// </summary>
    public class Db074_AspModelSectionGirderBarSpace : AspModelAbst
    {
        /// <summary>
        /// 番号
        /// </summary>
        public override int No { get; set; }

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

            // The read order No, BarNo, Pitch must match onWrite exactly, since values are taken
            // by position.
            No = readInt();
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
            Db074_AspModelSectionGirderBarSpace b = model as Db074_AspModelSectionGirderBarSpace;
            if (b == null) { return bRet; }
            // No is left out of the comparison, so rows numbered 1 and 2 with equal BarNo and
            // Pitch count as equal.
            if (BarNo != b.BarNo) { return bRet; }
            if (Pitch != b.Pitch) { return bRet; }
            bRet = true;
            return bRet;
        }
    }
}
