namespace StbModel.Model
{
    /// <summary>
    /// モデル情報 部材(束)
    /// </summary>
    public class StbModelMemberPost : StbModelMemberColumn
    {

        #region 構造関係

			/// <summary>
			/// 部材(束)の初期化処理
			/// </summary>
        public StbModelMemberPost()
        {
        }
        #endregion

        #region プロパティ

        #endregion

    }
}
