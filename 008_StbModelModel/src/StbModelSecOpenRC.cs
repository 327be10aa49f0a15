/*
 * Models a reinforced-concrete opening section whose only own data is a bar arrangement list
 * holding slab or wall opening reinforcement, each written under its own element name.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
namespace StbModel.Model
{
    /// <summary>
    /// モデル情報　断面 開口(RC)
    /// </summary>
    public class StbModelSecOpenRC : StbModelSecOpen
    {
        #region メンバー変数
				/// <summary>鉄筋情報のリスト</summary>
            private StbLstBarOpen m_lstBarOpen;
        #endregion

        #region 構造関係
			/// <summary>
			/// 開口断面(RC)の初期化処理
			/// </summary>
        public StbModelSecOpenRC()
        {
        }
        #endregion

        #region プロパティ

				/// <summary>
				/// 鉄筋データー
				/// </summary>
				[System.Xml.Serialization.XmlArray("StbSecBar_Arrangement")]
				[System.Xml.Serialization.XmlArrayItem("StbSecOpen_Slab", typeof(StbSecOpen_Slab))]
				[System.Xml.Serialization.XmlArrayItem("StbSecOpen_Wall", typeof(StbSecOpen_Wall))]
				public StbLstBarOpen BarArrangement{
            get {
                // Built on first read so it is never null; lacking a setter, it is filled in place
                // by the serializer and returned unchanged by later reads.
                if (m_lstBarOpen == null){
                    m_lstBarOpen = new StbLstBarOpen(); 
                }
                return m_lstBarOpen;
            }
        }
        #endregion

    }

	/// <summary>
	/// 開口(RC)の一覧
	/// </summary>
	public class StbLstModelSecOpenRC : System.Collections.Generic.List<StbModelSecOpenRC> { }
}
