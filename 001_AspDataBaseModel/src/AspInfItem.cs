namespace AspDataBase.Model
{
    /// <summary>
    /// アイテムのインターフェイス
    /// </summary>
    public  class AspInfItem
    {
        /// <summary>
        /// 一意ID(必須)
        /// </summary>
        public int Id{get;set;}        

        /// <summary>
        /// 整数値を取得
        /// </summary>
        public int GetIntValue()
        {
            // Callers always go through these public getters; subclasses change the conversion
            // only by overriding the protected on* methods.
            return onGetIntValue();
        }

        /// <summary>
        /// 実数値を取得
        /// </summary>
        public double GetDoubleValue()
        {
            return onGetDoubleValue();
        }
        /// <summary>
        /// 文字列を取得
        /// </summary>
        public string GetStringValue()
        {
            return onGetStringValue();
        }

        /// <summary>
        /// 整数値を取得
        /// </summary>
        protected virtual int onGetIntValue()
        {
            // The base item has no value, so every getter gives a neutral default: 0, 0d or an
            // empty string.
            return 0;
        }

        /// <summary>
        /// 実数値を取得
        /// </summary>
        protected virtual double onGetDoubleValue()
        {
            return 0d;
        }
        /// <summary>
        /// 文字列を取得
        /// </summary>
        protected virtual string onGetStringValue()
        {
            return string.Empty;
        }
    }
}
