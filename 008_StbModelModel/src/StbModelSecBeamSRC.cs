/*
 * Models a steel-reinforced-concrete beam section, combining the reinforced-concrete data of the
 * RC beam (bar sizes and strengths, covers, spacing, concrete figure, bar arrangement) with a
 * steel part list plus the steel's offset from the base section and its level. Unlike
 * StbModelSecBeamRC, the foundation flag here is a plain bool attribute, so the serializer reads
 * and writes it in XML boolean form without the case-insensitive text handling used there. Both
 * lists are created lazily and have no setter, so each section keeps its own lists for its whole
 * life.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbModel.Model
{
    /// <summary>
    /// モデル情報 断面 梁(SRC)
    /// </summary>
    public class StbModelSecBeamSRC : StbModelSecBeam
    {
        #region メンバー変数

				/// <summary>鉄骨情報のリスト</summary>
            private StbLstSecSteelBeam m_lstSteel;
				/// <summary>鉄筋情報のリスト</summary>
            private StbLstBarBeam m_lstBarBeam;
        #endregion

        #region 構造関係
				/// <summary>
				/// 梁断面(SRC)の初期化処理
				/// </summary>
        public StbModelSecBeamSRC()
        {
            // Only the main and stirrup diameters start empty; the other string attributes stay
            // null and are left out of the XML until set, while these two are always written.
            DiameterMain = "";
            DiameterStirrup = "";
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 基礎梁か：基礎梁かどうか
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("isFoundation")]
        public bool IsFoundation { get; set; }

        /// <summary>
        /// 主筋径：主筋径
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("D_reinforcement_main")]
        public string DiameterMain { get; set; }
        /// <summary>
        /// 主筋材料：主筋材料
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_reinforcement_main")]
        public string StrengthMain { get; set; }
        /// <summary>
        /// スターラップ材径：スターラップ材径
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("D_stirrup")]
        public string DiameterStirrup { get; set; }
        /// <summary>
        /// スターラップ材料：スターラップ材料
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_stirrup")]
        public string StrengthStirrup { get; set; }
        /// <summary>
        /// 腹筋材径：腹筋材径
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("D_reinforcement_web")]
        public string DiameterWeb { get; set; }
        /// <summary>
        /// 腹筋材料：腹筋材料
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_reinforcement_web")]
        public string StrengthWeb { get; set; }
        /// <summary>
        /// あばら筋径：あばら筋径
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("D_bar_spacing")]
        public string DiameterBarSpacing { get; set; }
        /// <summary>
        /// あばら筋材料：あばら筋材料
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_bar_spacing")]
        public string StrengthBarSpacing { get; set; }
        /// <summary>
        /// コンクリート強度：コンクリート強度
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_concrete")]
        public string StrengthConcrete { get; set; }
        /// <summary>
        /// 上端基本コンクリートおさえ厚さ：梁の上端筋の断面外から外側へのかぶり厚さ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("depth_cover_top")]
        public double TopCoverDepth { get; set; }
        /// <summary>
        /// 下端基本コンクリートおさえ厚さ：梁の下端筋の断面外から外側へのかぶり厚さ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("depth_cover_bottom")]
        public double BottomCoverDepth { get; set; }
        /// <summary>
        /// 左端部コンクリートおさえ厚さ：梁の左側筋の断面外から外側へのかぶり厚さ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("depth_cover_left")]
        public double LeftCoverDepth { get; set; }
        /// <summary>
        /// 右端部コンクリートおさえ厚さ：梁の右側筋の断面外から外側へのかぶり厚さ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("depth_cover_right")]
        public double RightCoverDepth { get; set; }
        /// <summary>
        /// 配筋間隔：主筋と主筋との最小間隔
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("interval_reinforcement")]
        public double BarInterval { get; set; }
        /// <summary>
        /// 基準断面からのオフセット：基準断面からの鉄骨断面図心のオフセット
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("offset")]
        public double Offset { get; set; }
        /// <summary>
        /// レベル：鉄骨断面のレベル
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("level")]
        public double Level { get; set; }
        /// <summary>
        /// 断面図形情報
        /// </summary>
        [System.Xml.Serialization.XmlElement("StbSecFigure")]
        public StbMngSecConcreteBeam Concrete { get; set; }
        #endregion

        #region コピーまとめ

				/// <summary>
				/// 鉄筋データー
				/// </summary>
				[System.Xml.Serialization.XmlArray("StbSecBar_Arrangement")]
				[System.Xml.Serialization.XmlArrayItem("StbSecBeam_Same_Section", typeof(StbSecBeam_Same_Section))]
				[System.Xml.Serialization.XmlArrayItem("StbSecBeam_Start_Center_End_Section", typeof(StbInfBarBeamStartCenterEnd))]
				[System.Xml.Serialization.XmlArrayItem("StbSecBeam_Start_End_Section", typeof(StbSecBeam_Start_End_Section))]
				public StbLstBarBeam BarArrangement{
            get {
                // Made on first read so the getter never returns null; with no setter,
                // deserialization adds the parsed StbSecBar_Arrangement items into this instance,
                // each item's type choosing one of the three element names.
                if (m_lstBarBeam == null){
                    m_lstBarBeam = new StbLstBarBeam(); 
                }
                // Every later read returns this same list.
                return m_lstBarBeam;
            }
        }

				/// <summary>
				/// 鉄骨:　鉄骨情報のリスト
				/// </summary>
				[System.Xml.Serialization.XmlElement("StbSecSteelBeam")]
				public StbLstSecSteelBeam Steel{
            get {
                // Steel parts are kept apart from the bar arrangement; they are written as
                // repeated StbSecSteelBeam elements straight under the section, with no wrapper
                // element.
                if (m_lstSteel == null){
                    m_lstSteel = new StbLstSecSteelBeam(); 
                }
                // Repeated reads hand back the same list, so additions made through one reference
                // are visible through the property.
                return m_lstSteel;
            }
        }
        #endregion

    }

	/// <summary>
	/// 梁断面(SRC)の一覧
	/// </summary>
	public class StbLstModelSecBeamSRC : System.Collections.Generic.List<StbModelSecBeamSRC> { }
}
