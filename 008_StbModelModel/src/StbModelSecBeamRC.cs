/*
 * Models a reinforced-concrete beam section for XML exchange: bar diameters and strengths, cover
 * depths, bar spacing, the concrete figure and the bar arrangement list, on top of the floor and
 * beam kind from StbModelSecBeam and the id and name from StbModelSecAbst. The foundation flag is
 * stored once in m_bFoundation and exposed two ways, as the isFoundation text attribute for XML
 * and as an ignored bool for code, so either view changes the other. The bar arrangement list is
 * created on first access and can hold three section layouts, each written under its own element
 * name.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using System;

namespace StbModel.Model
{
    /// <summary>
    /// モデル情報 断面 梁(RC)
    /// </summary>
    public class StbModelSecBeamRC : StbModelSecBeam
    {
        #region メンバー変数
        /// <summary>明示的に基礎梁かどうかを保持するための変数</summary>
        private bool m_bFoundation;
        /// <summary>鉄筋情報のリスト</summary>
        private StbLstBarBeam m_lstBarBeam;
        #endregion

        #region 構造関係
        /// <summary>
        /// 梁断面(RC)の初期化処理
        /// </summary>
        public StbModelSecBeamRC()
        {
            // These two diameters start empty rather than null; the serializer leaves out string
            // attributes that are null, so D_reinforcement_main and D_stirrup are written even
            // when unset, while the other strings, such as the strengths, are omitted until
            // assigned.
            MainBarDiameter = "";
            StirrupBarDiameter = "";
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 基礎梁か
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("isFoundation")]
        public string IsFoundationString { 
            get 
            {
                // The text is built from m_bFoundation, which also backs IsFoundation.
                string result = "true";
                // Only a false flag changes the text, so the attribute is always written as
                // exactly "true" or "false".
                if (m_bFoundation == false)
                {
                    result = "false";
                }
                return result; 
            }
            set 
            {
                // Matching ignores letter case, so "True" or "TRUE" set the flag; any other text,
                // including "1", clears it rather than raising an error.
                if (value.ToLower() == "true")
                {
                    m_bFoundation = true;
                }
                else
                {
                    m_bFoundation = false;
                }
            }
        }

        /// <summary>
        /// 基礎梁かどうか
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsFoundation {
            // IsFoundation reads and writes the same field as IsFoundationString, so code sets the
            // flag here and the XML attribute follows with no separate syncing.
            get { return m_bFoundation; }
            set { m_bFoundation = value; }
        }

        /// <summary>
        /// 主筋径：主筋径
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("D_reinforcement_main")]
        public string MainBarDiameter { get; set; }
        /// <summary>
        /// 主筋材料：主筋材料
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_reinforcement_main")]
        public string MainBarStrength { get; set; }
        /// <summary>
        /// スターラップ材径：スターラップ材径
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("D_stirrup")]
        public string StirrupBarDiameter { get; set; }
        /// <summary>
        /// スターラップ材料：スターラップ材料
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_stirrup")]
        public string StirrupBarStrength { get; set; }
        /// <summary>
        /// 腹筋材径：腹筋材径
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("D_reinforcement_web")]
        public string WebBarDiameter { get; set; }
        /// <summary>
        /// 腹筋材料：腹筋材料
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_reinforcement_web")]
        public string WebBarStrength { get; set; }
        /// <summary>
        /// あばら筋径：あばら筋径
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("D_bar_spacing")]
        public string SpacingBarDiameter { get; set; }
        /// <summary>
        /// あばら筋材料：あばら筋材料
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_bar_spacing")]
        public string SpacingBarStrength { get; set; }
        /// <summary>
        /// コンクリート強度：コンクリート強度
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_concrete")]
        public string ConcreteStrength { get; set; }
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
			public StbLstBarBeam BarArrangement {
            get {
                // The list is made on first read so callers and the serializer always get a list
                // to add to; there is no setter, so the serializer fills this same instance, and
                // each item's runtime type picks which of the three element names it is written
                // under.
                if (m_lstBarBeam == null){
                    m_lstBarBeam = new StbLstBarBeam();
                }
                // Later reads return the same list, so items added through one reference are seen
                // through every other.
                return m_lstBarBeam;
            }
        }
        #endregion

    }

	/// <summary>
	/// 梁断面(RC)の一覧
	/// </summary>
	public class StbLstModelSecBeamRC : System.Collections.Generic.List<StbModelSecBeamRC> { }
}
