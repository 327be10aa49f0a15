namespace StbModel.Model
{
    /// <summary>
    /// モデル情報 断面 梁
    /// </summary>
    public class StbModelSecBeam : StbModelSecAbst
    {

        #region 列挙型

			/// <summary>
			/// 梁の種別を表す列挙型
			/// </summary>
	    public enum EnumKindBeam
	    {
		    /// <summary>大梁</summary>
		    GIRDER,
		    /// <summary>小梁</summary>
		    BEAM
	    }
        #endregion

        #region 構造関係
        /// <summary>
        /// 梁断面の初期化処理
        /// </summary>
        public StbModelSecBeam()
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
        /// 梁の種類：梁の種別
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("kind_beam")]
        public EnumKindBeam BeamKind { get; set; }

        #endregion

    }

	/// <summary>
	/// 梁断面の一覧
	/// </summary>
	public class StbLstModelSecBeam : System.Collections.Generic.List<StbModelSecBeam> { }
}
