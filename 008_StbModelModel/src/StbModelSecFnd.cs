namespace StbModel.Model
{
    /// <summary>
		/// モデル情報　断面　基礎
    /// </summary>
    public class StbModelSecFnd : StbModelSecAbst
    {
        #region 構造関係
        /// <summary>
        /// 基礎断面の初期化処理
        /// </summary>
        public StbModelSecFnd()
        {
        }
        #endregion

        #region プロパティ
        #endregion

    }

	/// <summary>
	/// 基礎の一覧
	/// </summary>
	public class StbLstModelSecFnd : System.Collections.Generic.List<StbModelSecFnd> { }
}
