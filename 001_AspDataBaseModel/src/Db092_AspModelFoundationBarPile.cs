/*
 * Stores one pile-core reinforcement section row: ten integers followed by a comment string.
 * onRead and onWrite handle them in one shared order. CoverThick is the sixth value in the row and
 * Diameter the seventh, so the position in that order, not the property name, fixes which stored
 * value each holds. onEquals compares every property declared here except No, so two rows that
 * differ only in No count as equal.
 */
namespace AspDataBase.Model
{
    /// <summary>
    /// 【DB092】断面 定義（パイル芯配筋）
    /// </summary>
    public class Db092_AspModelFoundationBarPile : AspModelAbst
    {
        /// <summary>
        /// 断面配置符号
        /// </summary>
        public override int No { get; set; }

        /// <summary>
        /// 主筋本数
        /// </summary>
        public int MainRebarCount { get; set; }

        /// <summary>
        /// 主筋配置符号
        /// </summary>
        public int MainRebarNo { get; set; }

        /// <summary>
        /// 帯筋配置符号
        /// </summary>
        public int HoopRebarNo { get; set; }

        /// <summary>
        /// 帯筋ﾋﾟｯﾁ
        /// </summary>
        public int HoopPitch { get; set; }

        /// <summary>
        /// パイル径
        /// </summary>
        public int CoverThick { get; set; }

        /// <summary>
        /// コンクリートかぶり厚
        /// </summary>
        public int Diameter { get; set; }

        /// <summary>
        /// Fc
        /// </summary>
        public int FValue { get; set; }

        /// <summary>
        /// 主筋材料強度配置符号
        /// </summary>
        public int MainRebarMaterialNo { get; set; }

        /// <summary>
        /// 帯筋材料強度配置符号
        /// </summary>
        public int HoopRebarMaterialNo { get; set; }

        /// <summary>
        /// 注釈
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// 読込時
        /// </summary>
        protected override bool onRead()
        {
            // The method returns true whatever is read; no range is checked on the counts, pitch
            // or strengths.
            var isSucceeded = true;

            this.No = readInt();                                                 // 断面配置符号
            this.MainRebarCount = readInt();                                     // 主筋本数
            this.MainRebarNo = readInt();                                        // 主筋配置符号
            this.HoopRebarNo = readInt();                                        // 帯筋配置符号
            this.HoopPitch = readInt();                                          // 帯筋ﾋﾟｯﾁ
            this.CoverThick = readInt();                                         // パイル径
            this.Diameter = readInt();                                           // コンクリートかぶり厚
            this.FValue = readInt();                                             // Fc
            this.MainRebarMaterialNo = readInt();                                // 主筋材料強度配置符号
            this.HoopRebarMaterialNo = readInt();                                // 帯筋材料強度配置符号
            // The comment string is the last value, read after all ten integers; it must stay last
            // in both onRead and onWrite to keep the two in step.
            this.Comment = readString();                                         // 注釈

            return isSucceeded;
        }

        /// <summary>
        /// 書込時
        /// </summary>
        protected override bool onWrite()
        {
            var isResult = true;

            // Each write result is combined with &=, so one failure makes the whole result false
            // while the later values are still written.
            isResult &= write(this.No);                                          // 断面配置符号
            isResult &= write(this.MainRebarCount);                              // 主筋本数
            isResult &= write(this.MainRebarNo);                                 // 主筋配置符号
            isResult &= write(this.HoopRebarNo);                                 // 帯筋配置符号
            isResult &= write(this.HoopPitch);                                   // 帯筋ﾋﾟｯﾁ
            isResult &= write(this.CoverThick);                                  // パイル径
            isResult &= write(this.Diameter);                                    // コンクリートかぶり厚
            isResult &= write(this.FValue);                                      // Fc
            isResult &= write(this.MainRebarMaterialNo);                         // 主筋材料強度配置符号
            isResult &= write(this.HoopRebarMaterialNo);                         // 帯筋材料強度配置符号
            isResult &= write(this.Comment);                                     // 注釈
            // writeLf follows the comment string, and its result is not part of the returned
            // value.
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
            var mod = model as Db092_AspModelFoundationBarPile;
            if (mod == null)
            {
                return isEquals;
            }

            // No is skipped; checking starts at MainRebarCount and goes through the other fields
            // in read order, returning false at the first difference.
            if (this.MainRebarCount != mod.MainRebarCount)
            {
                return isEquals;
            }

            if (this.MainRebarNo != mod.MainRebarNo)
            {
                return isEquals;
            }

            if (this.HoopRebarNo != mod.HoopRebarNo)
            {
                return isEquals;
            }

            if (this.HoopPitch != mod.HoopPitch)
            {
                return isEquals;
            }

            if (this.CoverThick != mod.CoverThick)
            {
                return isEquals;
            }

            if (this.Diameter != mod.Diameter)
            {
                return isEquals;
            }

            if (this.FValue != mod.FValue)
            {
                return isEquals;
            }

            if (this.MainRebarMaterialNo != mod.MainRebarMaterialNo)
            {
                return isEquals;
            }

            if (this.HoopRebarMaterialNo != mod.HoopRebarMaterialNo)
            {
                return isEquals;
            }

            // String != compares by ordinal value and is case-sensitive; two null comments are
            // equal, while null and an empty string are not.
            if (this.Comment != mod.Comment)
            {
                return isEquals;
            }

            isEquals = true;
            return isEquals;
        }
    }
}
