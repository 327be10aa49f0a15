/*
 * Stores one row of steel material strength data as five integers. onRead and onWrite handle them
 * in the same fixed order, so a change to the order in one needs the same change in the other.
 */
namespace AspDataBase.Model
{
    /// <summary>
    /// 【DB004】一般 材料強度（鉄骨X方向）
    /// </summary>
    public  class Db004_AspModelMaterialSteel : AspModelAbst
    {
        /// <summary>
        /// 適用厚さ最大
        /// </summary>
        public int MaxThick { get; set; }

        /// <summary>
        /// 適用厚さ最小
        /// </summary>
        public int MinThick { get; set; }

        /// <summary>
        /// 鋼材種類
        /// </summary>
        public int Kind { get; set; }

        /// <summary>
        /// 鋼材番号(1～15)
        /// </summary>
        public int SteelNo { get; set; }

        /// <summary>
        /// ﾃﾞｨｽﾌﾟﾚｲへの表示行(鉄骨1次設計との共用)
        /// </summary>
        public int DispRow { get; set; }


        /// <summary>
        /// 読込時
        /// </summary>
        protected override bool onRead()
        {
            // Reading reports success whatever values arrive; nothing here checks SteelNo against
            // 1 to 15.
            var isSucceeded = true;

            MaxThick = readInt();                               // 適用厚さ最大
            MinThick = readInt();                               // 適用厚さ最小
            Kind = readInt();                                   // 鋼材種類
            SteelNo = readInt();                                // 鋼材番号(1～15)
            DispRow = readInt();                                // ﾃﾞｨｽﾌﾟﾚｲへの表示行(鉄骨1次設計との共用)
            return isSucceeded;
        }

        /// <summary>
        /// 書込時
        /// </summary>
        protected override bool onWrite()
        {
            var isResult = true;

            // Once any write fails, &= keeps isResult false, but the remaining writes still run.
            isResult &= write(MaxThick);                        // 適用厚さ最大
            isResult &= write(MinThick);                        // 適用厚さ最小
            isResult &= write(Kind);                            // 鋼材種類
            isResult &= write(SteelNo);                         // 鋼材番号(1～15)
            isResult &= write(DispRow);                         // ﾃﾞｨｽﾌﾟﾚｲへの表示行(鉄骨1次設計との共用)
            // The line break comes after all five values whatever the write results were, and its
            // own result is not counted.
            writeLf();
            return isResult;
        }


        /// <summary>
        /// モデルが同値であるかを判定する(Equalsの同値判定のオーバーライド用)
        /// </summary>
        /// <param name="model">判定対象モデル</param>
        /// <returns>モデルが同値の場合はtrueを返却する。</returns>
        protected override bool onEquals(AspModelAbst model)
        {
            var isEquals = false;

            // A null argument or a model of another class makes the as cast yield null, so the
            // result is false.
            var mod = model as Db004_AspModelMaterialSteel;
            if (mod == null)
            {
                return isEquals;
            }

            // Only MaxThick, MinThick and Kind are compared, so two rows that differ only in
            // SteelNo or DispRow count as equal.
            if (this.MaxThick != mod.MaxThick)
            {
                return isEquals;
            }

            if (this.MinThick != mod.MinThick)
            {
                return isEquals;
            }

            if (this.Kind != mod.Kind)
            {
                return isEquals;
            }

            isEquals = true;
            return isEquals;
        }

    }
}
