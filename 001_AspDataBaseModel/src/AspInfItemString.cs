/*
 * Holds a text value and converts it on request: the string form is returned as is, while the
 * integer and double forms come from TryParse, giving 0 whenever the text does not parse.
 */
namespace AspDataBase.Model
{
    /// <summary>
    /// 文字列アイテム
    /// </summary>
    public  class AspInfItemString : AspInfItem
    {
        /// <summary>
        /// アイテムの値
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 文字列を取得
        /// </summary>
        protected override string onGetStringValue()
        {
            return Value;
        }


        /// <summary>
        /// 実数値を取得
        /// </summary>
        protected override double onGetDoubleValue()
        {
            double dblValue = 0.0;
            // A null, empty or non-numeric Value makes TryParse fail, so "abc" gives 0.0.
            if (!double.TryParse(Value, out dblValue))
            {
                dblValue = 0.0;
            }
            return dblValue;
        }

        /// <summary>
        /// 整数値を取得
        /// </summary>
        protected override int onGetIntValue()
        {
            int nValue = 0;
            // int.TryParse rejects "12.5", so text that parses as a double can still give 0 here.
            if (!int.TryParse(Value, out nValue))
            {
                nValue = 0;
            }
            return nValue;
        }
    }
}
