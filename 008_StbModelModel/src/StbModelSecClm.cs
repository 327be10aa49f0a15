
namespace StbModel.Model
{
    /// <summary>
    /// モデル情報 断面 柱
    /// </summary>
    public class StbModelSecClm : StbModelSecAbst
    {

        #region 列挙型

			/// <summary>
			/// 柱の種別を表す列挙型
			/// </summary>
        public enum EnumKindClm
        {
			/// <summary>柱</summary>
            COLUMN,
			/// <summary>間柱</summary>
            POST
        }
        #endregion

        #region 構造関係
        /// <summary>
        /// 柱断面の初期化処理
        /// </summary>
        public StbModelSecClm()
        {
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 階
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("floor")]
		public string Floor { get; set; }

        /// <summary>
        /// 柱の種類：柱の種別
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("kind_column")]
        public EnumKindClm ColumnKind { get; set; }
        #endregion

    }

	/// <summary>
	/// 断面（柱）の一覧
	/// </summary>
	public class StbLstModelSecClm : System.Collections.Generic.List<StbModelSecClm> { }
}
