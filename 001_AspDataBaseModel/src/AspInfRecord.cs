namespace AspDataBase.Model
{
    /// <summary>
    /// レコード情報
    /// </summary>
    public  class AspInfRecord : AspLstRow
    {
        /// <summary>
        /// Record名
        /// </summary>
        private AspEnumRecord m_enumRecord;

        /// <summary>
        /// Record名
        /// </summary>
        public AspEnumRecord RecordEnum { get { return m_enumRecord; } set { m_enumRecord = value; } }

        /// <summary>
        /// Command名
        /// </summary>
        public string CommandName { get { return RecordEnum.ToString(); } }

        /// <summary>
        /// 行番号
        /// </summary>
        public int RowNo { get; set; }
    }
}
