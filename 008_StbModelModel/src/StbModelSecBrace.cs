using System.Xml.Serialization;

namespace StbModel.Model
{
    /// <summary>
    /// モデル情報 断面 ブレース
    /// </summary>
    [XmlType("_StbSecBrace")]
	public class StbModelSecBrace : StbModelSecAbst
    {

        #region 列挙型

			/// <summary>
			/// ブレースの種別を表す列挙型
			/// </summary>
        public enum EnumKindBrace
        {
			/// <summary>鉛直ブレース</summary>
            VERTICAL,
			/// <summary>水平ブレース</summary>
            HORIZONTAL
        }
        #endregion


        #region 構造関係
			/// <summary>
			/// ブレース断面の初期化処理
			/// </summary>
        public StbModelSecBrace()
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
        /// ブレースの種類：ブレースの種別
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("kind_brace")]
        public EnumKindBrace BraceKind { get; set; }

        #endregion

    }

	/// <summary>
	/// ブレース断面の一覧
	/// </summary>
	[XmlType("_StbSecBraces")]
	public class StbLstModelSecBrace : System.Collections.Generic.List<StbModelSecBrace> { }
}
