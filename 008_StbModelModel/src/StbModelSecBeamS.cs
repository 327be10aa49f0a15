/*
 * Models a steel beam section whose only own data is the list of steel parts, written as repeated
 * StbSecSteelBeam elements directly under the section.
 */
namespace StbModel.Model
{
    /// <summary>
    /// モデル情報 断面 梁(S)
    /// </summary>
    public class StbModelSecBeamS : StbModelSecBeam
    {
        #region メンバー変数
				/// <summary>鉄骨情報のリスト</summary>
            private StbLstSecSteelBeam m_lstSteel;
        #endregion

        #region 構造関係
			/// <summary>
			/// 梁断面(S)の初期化処理
			/// </summary>
        public StbModelSecBeamS()
        {
        }
        #endregion

        #region プロパティ
				/// <summary>
				/// 鉄骨:　鉄骨情報のリスト
				/// </summary>
				[System.Xml.Serialization.XmlElement("StbSecSteelBeam")]
				public StbLstSecSteelBeam Steel {
				get {
						// Created on first read, so the list is never null, and the serializer,
						// finding no setter, adds parsed items to this instance.
						if (m_lstSteel == null) {
								m_lstSteel = new StbLstSecSteelBeam(); 
							}
						return m_lstSteel;
					}
				}
					#endregion

    }

	/// <summary>
	/// 梁断面(S)の一覧
	/// </summary>
	public class StbLstModelSecBeamS : System.Collections.Generic.List<StbModelSecBeamS> { }
}
