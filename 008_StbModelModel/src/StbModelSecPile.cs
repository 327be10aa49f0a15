namespace StbModel.Model
{
    /// <summary>
		/// モデル情報　断面　杭
    /// </summary>
    public class StbModelSecPile : StbModelSecAbst
    {
        #region 構造関係
        /// <summary>
        /// 杭断面の初期化処理
        /// </summary>
        public StbModelSecPile()
        {
        }
        #endregion

        #region プロパティ
        #endregion

    }

	/// <summary>
	/// 杭の一覧
	/// </summary>
	public class StbLstModelSecPile : System.Collections.Generic.List<StbModelSecPile> { }
}
