namespace AspDataBase.Model
{
    /// <summary>
    /// 整数アイテム
    /// </summary>
    public  class AspInfItemInt :AspInfItem
    {
        /// <summary>
        /// アイテムの値
        /// </summary>
        public int Value { get; set; }


        /// <summary>
        /// 整数値を取得
        /// </summary>
        protected override int onGetIntValue()
        {
            return Value;
        }

        /// <summary>
        /// 実数値を取得
        /// </summary>
        protected override double onGetDoubleValue()
        {
            // Every int widens to double exactly, so no value is lost here.
            double dblValue = Value;
            return dblValue;
        }

        /// <summary>
        /// 文字列を取得
        /// </summary>
        protected override string onGetStringValue()
        {
            return Value.ToString();
        }
    }
}
