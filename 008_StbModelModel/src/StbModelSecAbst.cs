using System.Collections.Generic;

namespace StbModel.Model
{
    /// <summary>
		/// モデル情報　抽象クラス
    /// </summary>
    public class StbModelSecAbst : StbModelAbst
    {
        #region 構造関係
        /// <summary>
        /// 断面の初期化処理
        /// </summary>
        public StbModelSecAbst()
        {
            // Name starts as an empty string rather than null so the name attribute is always
            // written.
            Id = 0;
            Name = "";
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 断面ID：断面のid
        /// </summary>
		[System.Xml.Serialization.XmlAttribute("id")]
		public int Id { get; set; }
        /// <summary>
        /// 断面呼称：断面の呼称
        /// </summary>
			[System.Xml.Serialization.XmlAttribute("name")]
			public string Name { get; set; }
        #endregion

    }

	/// <summary>
	/// StbModelSecAbst一覧
	/// </summary>
	public class StbLstModelSection : System.Collections.Generic.List<StbModelSecAbst> { }
}
