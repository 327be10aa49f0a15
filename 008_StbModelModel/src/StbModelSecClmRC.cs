/*
 * Models a reinforced-concrete column section: cover depths at the start and end sides in X and Y,
 * main, second-layer main, axial, hoop and tie bar sizes and strengths, concrete strength, the
 * concrete figure and a bar arrangement list. The corner bar kind is kept as an enum for code and
 * converted to and from the kind_reinforcement_corner text by _CornerBarKind, which never writes
 * the NULL member. The bar arrangement list is created on demand and holds rectangular or circular
 * layouts, same or not same along the member, each written under its own element name.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using System;
using System.Xml.Serialization;

namespace StbModel.Model
{
    /// <summary>
    /// モデル情報 断面 柱(RC)
    /// </summary>
    public class StbModelSecClmRC : StbModelSecClm
    {

        #region 列挙型
			/// <summary>
			/// 隅金物の種類を最した列挙型
			/// </summary>
        public enum EnumKindBarCorner
        {
            /// <summary>設定値なし</summary>
            NULL,
            /// <summary>なし</summary>
            NONE,
            /// <summary>X方向あり</summary>
            DIR_X,
            /// <summary>Y方向あり</summary>
            DIR_Y,
            /// <summary>XY方向あり</summary>
            DIR_XY
        }
        #endregion

        #region メンバー変数
				/// <summary>鉄筋情報のリスト</summary>
            private StbLstBarColumn m_lstBarColumn;
        #endregion

        #region 構造関係
        /// <summary>
        /// 柱断面(RC)の初期化処理
        /// </summary>
        public StbModelSecClmRC()
        {
            // Only these two diameters start empty; the other strings stay null and the serializer
            // skips null attributes, so D_reinforcement_main and D_reinforcement_band are always
            // present in output.
            DiameterBarMain = "";
            DiameterBarBand = "";
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 一辺のコンクリートおさえ厚さ：始端側の一辺のかぶり厚さ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("depth_cover_start_X")]
        public double StartCoverDepthX { get; set; }
        /// <summary>
        /// 他辺のコンクリートおさえ厚さ：始端側のもう一辺のかぶり厚さ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("depth_cover_start_Y")]
        public double StartCoverDepthY { get; set; }
        /// <summary>
        /// 一辺のコンクリートおさえ厚さ：終端側の一辺のかぶり厚さ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("depth_cover_end_X")]
        public double EndCoverDepthX { get; set; }
        /// <summary>
        /// 他辺のコンクリートおさえ厚さ：終端側のもう一辺のかぶり厚さ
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
                // strEnum starts null, but both branches below assign it, so null is never
                // returned.
                string strEnum = null;
                // NULL stands for no value set, yet the attribute is still written: it falls back
                // to the text NONE, so the written value is always one of NONE, DIR_X, DIR_Y or
                // DIR_XY.
                if (this.CornerBarKind != EnumKindBarCorner.NULL)
                {
                    strEnum = this.CornerBarKind.ToString();
                }
                else
                {
                    strEnum = EnumKindBarCorner.NONE.ToString();
                }
                return strEnum;
            }
            set
            {
                EnumKindBarCorner e = EnumKindBarCorner.NONE;
                // TryParse matches member names case-sensitively and also accepts numeric text,
                // e.g. "4" gives DIR_XY; on unknown text it returns false and sets e to the enum
                // default, NULL, which the getter writes back out as NONE.
                Enum.TryParse(value, out e);
                this.CornerBarKind = e;
            }
        }
        /// <summary>隅主筋の種類</summary>
        [XmlIgnore]
        public EnumKindBarCorner CornerBarKind { get; set; }
        /// <summary>
        /// 配筋間隔：主筋と主筋との最小間隔
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("interval_reinforcement")]
        public double BarInterval { get; set; }
        /// <summary>
        /// 主筋材径：主筋材径
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("D_reinforcement_main")]
        public string DiameterBarMain { get; set; }
        /// <summary>
        /// 主筋材料：主筋材料
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_reinforcement_main")]
        public string StrengthBarMain { get; set; }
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
        /// 同一軸筋材径：同一軸筋材径
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("D_reinforcement_axial")]
        public string DiameterAxial { get; set; }
        /// <summary>
        /// 同一軸筋材料：同一軸筋材料
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("strength_reinforcement_axial")]
        public string StrengthAxial { get; set; }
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
        /// 断面図形情報
        /// </summary>
        [System.Xml.Serialization.XmlElement("StbSecFigure")]
        public StbMngSecConcreteClm Concrete { get; set; }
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
                // Made on first read so callers and the serializer always get a list; with no
                // setter, deserialization adds items to this instance, and each item's type picks
                // one of the four element names inside StbSecBar_Arrangement.
                if (m_lstBarColumn == null){
                    m_lstBarColumn = new StbLstBarColumn(); 
                }
                // The same list comes back on every later read.
                return m_lstBarColumn;
            }
        }
        #endregion

    }

	/// <summary>
	/// 柱断面(RC)の一覧
	/// </summary>
	public class StbLstModelSecClmRC : System.Collections.Generic.List<StbModelSecClmRC> { }
}
