namespace AspDataBase.Model
{
    /// <summary>
    /// 行情報
    /// </summary>
    public  class AspInfRow : AspLstItem
    {
        /// <summary>
        /// 一意ID(コピー時に再採番したものに置き換え)
        /// </summary>
        public int Id { get; set; }

    }
}
