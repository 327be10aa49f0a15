/*
 * Models a reinforced-concrete foundation section: concrete strength, top, bottom and side cover
 * depths, the concrete figure and a bar arrangement list. The list is created on first read and
 * accepts three layouts, rectangular, triangular and continuous, each written under its own
 * element name inside StbSecBar_Arrangement; the item's runtime type decides which name is used on
 * output and which type is created on input.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbModel.Model
{
    /// <summary>
    /// モデル情報　断面 基礎(RC)
    /// </summary>
    public class StbModelSecFndRC : StbModelSecFnd
    {
        #region メンバー変数
				/// <summary>鉄筋情報のリスト</summary>
            private StbLstBarFnd m_lstBarFnd;
        #endregion

        #region 構造関係
			/// <summary>
			/// 基礎断面(RC)の初期化処理
			/// </summary>
        public StbModelSecFndRC()
        {
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// コンクリート強度：コンクリート強度
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_concrete")]
        public string ConcreteStrength { get; set; }
        /// <summary>
        /// 上端端部コンクリートおさえ厚さ：基礎の上端筋の断面外から外側へのかぶり厚さ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("depth_cover_top")]
        public double TopCoverDepth { get; set; }
        /// <summary>
        /// 下端端部コンクリートおさえ厚さ：基礎の下端筋の断面外から外側へのかぶり厚さ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("depth_cover_bottom")]
        public double BottomCoverDepth { get; set; }
        /// <summary>
        /// 側端部コンクリートおさえ厚さ：基礎の側面筋の断面外から外側へのかぶり厚さ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("depth_cover_side")]
        public double SideCoverDepth { get; set; }
        /// <summary>
        /// 断面図形情報
        /// </summary>
        [System.Xml.Serialization.XmlElement("StbSecFigure")]
        public StbMngSecConcreteFnd Concrete { get; set; }
        #endregion

        #region コピーまとめ

				/// <summary>
				/// 鉄筋データー
				/// </summary>
				[System.Xml.Serialization.XmlArray("StbSecBar_Arrangement")]
				[System.Xml.Serialization.XmlArrayItem("StbSecRect", typeof(StbInfBarFndRect))]
				[System.Xml.Serialization.XmlArrayItem("StbSecTriangle", typeof(StbInfBarFndTriangle))]
				[System.Xml.Serialization.XmlArrayItem("StbSecContinuous", typeof(StbInfBarFndContinuous))]
				public StbLstBarFnd BarArrangement {
            get {
                // Lazy creation means the getter never returns null; with no setter,
                // deserialization adds items to this same list, and later reads return it
                // unchanged.
                if (m_lstBarFnd == null){
                    m_lstBarFnd = new StbLstBarFnd(); 
                }
                return m_lstBarFnd;
            }
        }
        #endregion

    }

	/// <summary>
	/// 基礎(RC)の一覧
	/// </summary>
	public class StbLstModelSecFndRC : System.Collections.Generic.List<StbModelSecFndRC> { }
}
