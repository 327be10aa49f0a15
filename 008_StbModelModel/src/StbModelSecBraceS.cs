/*
 * Models a steel brace section, adding to the floor and brace kind of StbModelSecBrace a list of
 * steel parts written as repeated StbSecSteelBrace elements under the section.
 */
namespace StbModel.Model
{
    /// <summary>
    /// モデル情報 断面 ブレース(S)
    /// </summary>
    public class StbModelSecBraceS : StbModelSecBrace
    {

        #region メンバー変数
				/// <summary>鉄骨情報のリスト</summary>
            private StbLstSecSteelBrace m_lstSteel;
        #endregion


        #region 構造関係
				/// <summary>
				/// ブレース断面(S)の初期化処理
				/// </summary>
        public StbModelSecBraceS()
        {
        }
        #endregion

        #region プロパティ

				/// <summary>
				/// 鉄骨:　鉄骨情報のリスト
				/// </summary>
				[System.Xml.Serialization.XmlElement("StbSecSteelBrace")]
				public StbLstSecSteelBrace Steel {
            get {
                // Built on first access so the list is never null; having no setter, the
                // serializer reads items into this same instance.
                if (m_lstSteel == null) {
                    m_lstSteel = new StbLstSecSteelBrace(); 
                }
                return m_lstSteel;
            }
        }
        #endregion

    }

	/// <summary>
	/// ブレース断面(S)の一覧
	/// </summary>
	public class StbLstModelSecBraceS : System.Collections.Generic.List<StbModelSecBraceS> { }
}
