/*
 * Models a steel-reinforced-concrete column section, joining the RC column's cover depths, bar
 * sizes and strengths, concrete strength, concrete figure and bar arrangement with a steel part
 * list, a base type and an optional standard base product. Two enums are bridged to XML text: the
 * corner bar kind through _CornerBarKind, which writes NONE in place of NULL, and the base type
 * through _BaseType, which writes an empty value for NULL. The bar arrangement and steel lists are
 * each made on first read and have no setter, so the serializer fills the instances the section
 * already holds.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using System;
using System.Xml.Serialization;

namespace StbModel.Model
{
    /// <summary>
    /// モデル情報 断面 柱(SRC)
    /// </summary>
    public class StbModelSecClmSRC : StbModelSecClm
    {

        #region 列挙型
			/// <summary>
			/// 隅金物の種類を表す列挙型
			/// </summary>
        public enum EnumKindBarCornerClmSRC
        {
            /// <summary>値なし</summary>
            NULL,
            /// <summary>なし</summary>
            NONE,
            /// <summary>X方向あり</summary>
            DIR_X,
            /// <summary>Y方向あり</summary>
            DIR_Y,
            /// <summary>X及びY方向あり</summary>
            DIR_XY
        }
			/// <summary>
			/// ベースの仕様を表す列挙型
			/// </summary>
        public enum EnumTypeBaseClmSRC
        {
            /// <summary>未設定</summary>
            NULL,
            /// <summary>非埋め込み</summary>
            UMEMBEDDED,
            /// <summary>埋め込み</summary>
            EMBEDDED
        }
        #endregion

        #region メンバー変数

				/// <summary>鉄骨情報のリスト</summary>
            private StbLstSecSteelClmSRC m_lstSteelClmSRC;
				/// <summary>鉄筋情報のリスト</summary>
            private StbLstBarColumn m_lstBarColumn;
        #endregion

        #region 構造関係
        /// <summary>
        /// 柱断面(SRC)の初期化処理
        /// </summary>
        public StbModelSecClmSRC()
        {
            // The main and hoop diameters start empty rather than null, so the serializer always
            // writes D_reinforcement_main and D_reinforcement_band, while other string attributes
            // are omitted until assigned.
            DiameterMain = "";
            DiameterBarBand = "";
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 一辺のコンクリートおさえ厚さ
        /// 始端側の一辺のかぶり厚さ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("depth_cover_start_X")]
        public double StartCoverDepthX { get; set; }
        /// <summary>
        /// 他辺のコンクリートおさえ厚さ
        /// 始端側のもう一辺のかぶり厚さ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("depth_cover_start_Y")]
        public double StartCoverDepthY { get; set; }
        /// <summary>
        /// 一辺のコンクリートおさえ厚さ
        /// 終端側の一辺のかぶり厚さ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("depth_cover_end_X")]
        public double EndCoverDepthX { get; set; }
        /// <summary>
        /// 他辺のコンクリートおさえ厚さ
        /// 終端側のもう一辺のかぶり厚さ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("depth_cover_end_Y")]
        public double EndCoverDepthY { get; set; }
        /// <summary>
        /// 隅主筋の種類：隅主筋の種類
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("kind_reinforcement_corner")]
        public string _CornerBarKind
        {
            get
            {
                string strEnum = "";
                // NULL marks an unset kind; rather than writing it, the getter falls back to NONE,
                // so the attribute is always one of NONE, DIR_X, DIR_Y or DIR_XY.
                if (this.CornerBarKind != EnumKindBarCornerClmSRC.NULL)
                {
                    strEnum = this.CornerBarKind.ToString();
                }
                else
                {
                    strEnum = EnumKindBarCornerClmSRC.NONE.ToString();
                }
                return strEnum;
            }
            set
            {
                EnumKindBarCornerClmSRC e = EnumKindBarCornerClmSRC.NONE;
                // Names match case-sensitively, and numeric text works too, e.g. "3" gives DIR_Y;
                // unknown text makes TryParse return false and set e to the enum default, NULL,
                // which the getter then writes as NONE.
                Enum.TryParse(value, out e);
                this.CornerBarKind = e;
            }
        }
        /// <summary>隅主筋の種類</summary>
        [XmlIgnore]
        public EnumKindBarCornerClmSRC CornerBarKind { get; set; }
        /// <summary>
        /// 配筋間隔：主筋と主筋との最小間隔
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("interval_reinforcement")]
        public double BarInterval { get; set; }
        /// <summary>
        /// 主筋材径：主筋材径
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("D_reinforcement_main")]
        public string DiameterMain { get; set; }

        /// <summary>
        /// 主筋材料：主筋材料
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_reinforcement_main")]
        public string StrengthMain { get; set; }
        /// <summary>
        /// 二重筋主筋材径：二重筋主筋材径
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("D_reinforcement_2nd_main")]
        public string DiameterBar2ndMain { get; set; }
        /// <summary>
        /// 二重筋主筋材料：二重筋主筋材料
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_reinforcement_2nd_main")]
        public string StrengthBar2ndMain { get; set; }
        /// <summary>
        /// フープ筋材径：フープ筋材径
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("D_reinforcement_band")]
        public string DiameterBarBand { get; set; }
        /// <summary>
        /// フープ筋材料：フープ筋材料
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_reinforcement_band")]
        public string StrengthBarBand { get; set; }
        /// <summary>
        /// 補強筋材径：主筋を横方向から緊結する補強筋材径
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("D_bar_spacing")]
        public string DiameterBarSpacing { get; set; }
        /// <summary>
        /// 補強筋材料：主筋を横方向から緊結する補強筋材料
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_bar_spacing")]
        public string StrengthBarSpacing { get; set; }
        /// <summary>
        /// コンクリート強度：コンクリート強度
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_concrete")]
        public string StrengthConcrete { get; set; }
        /// <summary>
        /// ベースのタイプ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("base_type")]
        public string _BaseType
        {
            get
            {
                string strEnum = "";
                // Unlike the corner kind, an unset base type writes an empty value instead of a
                // fallback name; EMBEDDED is written as "EMBEDDED".
                if (this.BaseType != EnumTypeBaseClmSRC.NULL)
                {
                    strEnum = this.BaseType.ToString();
                }
                return strEnum;
            }
            set
            {
                EnumTypeBaseClmSRC e = EnumTypeBaseClmSRC.NULL;
                // Only exact member names parse, with UMEMBEDDED matched as spelled in the enum,
                // or numeric text such as "2" for EMBEDDED; anything else leaves NULL.
                Enum.TryParse(value, out e);
                this.BaseType = e;
            }
        }
        /// <summary>
        /// ベースのタイプ
        /// </summary>
        [XmlIgnore]
        public EnumTypeBaseClmSRC BaseType { get; set; }
        #endregion

        #region コピーまとめ

				/// <summary>
				/// 鉄筋データー
				/// </summary>
				[System.Xml.Serialization.XmlArray("StbSecBar_Arrangement")]
				[System.Xml.Serialization.XmlArrayItem("StbSecRect_Column_Same", typeof(StbSecRect_Column_Same))]
				[System.Xml.Serialization.XmlArrayItem("StbSecRect_Column_Not_Same", typeof(StbSecRect_Column_Not_Same))]
				[System.Xml.Serialization.XmlArrayItem("StbSecCircle_Column_Same", typeof(StbSecCircle_Column_Same))]
				[System.Xml.Serialization.XmlArrayItem("StbSecCircle_Column_Not_Same", typeof(StbSecCircle_Column_Not_Same))]
				public StbLstBarColumn BarArrangement{
            get {
                // Created on first read so the getter never returns null; the serializer adds
                // items into this list, each item's type choosing one of the four
                // StbSecBar_Arrangement element names.
                if (m_lstBarColumn == null){
                    m_lstBarColumn = new StbLstBarColumn(); 
                }
                // Later reads reuse it, so items added through the property stay with the section.
                return m_lstBarColumn;
            }
        }

				/// <summary>
				/// 断面図形情報
				/// </summary>
				[System.Xml.Serialization.XmlElement("StbSecFigure")]
				public StbMngSecConcreteClm Concrete { get; set; }

				/// <summary>
				/// 鉄骨:「柱SRC」
				/// </summary>
				[System.Xml.Serialization.XmlElement("StbSecSteelColumn_SRC")]
				public StbLstSecSteelClmSRC Steel{
            get 
            {
                // The steel list is built lazily in the same way, separate from the bar list, and
                // written as repeated StbSecSteelColumn_SRC elements with no wrapper.
                if (m_lstSteelClmSRC == null)
                {
                    m_lstSteelClmSRC = new StbLstSecSteelClmSRC(); 
                }
                // Each later read returns this same instance.
                return m_lstSteelClmSRC;
            }
        }

				/// <summary>
				/// 標準ベース製品:　標準ベース製品情報
				/// </summary>
				[System.Xml.Serialization.XmlElement("StbSecBaseProduct")]
				public StbInfBasePlateProduct Product { get; set; }
        #endregion

    }

	/// <summary>
	/// 柱断面(SRC)の一覧
	/// </summary>
    public class StbLstModelSecClmSRC : System.Collections.Generic.List<StbModelSecClmSRC> { }
}
