using System;

namespace AspDataBase.Model
{
    /// <summary>
    /// 実数アイテム
    /// </summary>
    public  class AspInfItemDouble : AspInfItem
    {
        /// <summary>
        /// アイテムの値
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// 実数値を取得
        /// </summary>
        protected override double onGetDoubleValue()
        {
            return Value;
        }

        /// <summary>
        /// 整数値を取得
        /// </summary>
        protected override int onGetIntValue()
        {
            // Math.Round defaults to banker's rounding, so 2.5 gives 2 and 3.5 gives 4; the cast
            // to int then truncates only what is left after rounding.
            return (int)Math.Round(Value);
        }

        /// <summary>
        /// 文字列を取得
        /// </summary>
        protected override string onGetStringValue()
        {
            // ToString uses the current culture, so the decimal separator can vary by machine.
            return Value.ToString();
        }
    }
}
