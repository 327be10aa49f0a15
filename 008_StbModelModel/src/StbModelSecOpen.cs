namespace StbModel.Model
{
    /// <summary>
		/// モデル情報　断面　開口
    /// </summary>
    public class StbModelSecOpen : StbModelSecAbst
    {
        #region 構造関係
        /// <summary>
        /// 開口断面の初期化処理
        /// </summary>
        public StbModelSecOpen()
        {
        }
        #endregion

        #region プロパティ
        #endregion

    }

	/// <summary>
	/// StbModelSecOpenの一覧
	/// </summary>
	public class StbLstModelSecOpen : System.Collections.Generic.List<StbModelSecOpen> { }
}
