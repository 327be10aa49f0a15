using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// Section of a steel-reinforced concrete column: steel shapes plus a concrete figure and bar
    /// layouts.
    /// </summary>
    public class StbSecColumn_SRC : AbstSetSecColumn
    {
		/// <summary>
		/// Both lists are created on first access through their properties.
		/// </summary>
		private StbLstSecSteelClmSRC	m_lstSteelClmSRC;
		private StbLstBarColumn			m_lstBarColumn;


		#region enum EnumKindBarCornerClmSRC
		/// <summary>
		/// NULL is the value 0, so it is the default and the result of a failed parse.
		/// </summary>
		public enum EnumKindBarCornerClmSRC
		{
			/// <summary>
			/// 不正値(readのみで発生。XSD上はNONEが初期値のため)
			/// </summary>
			NULL,
			/// <summary>
			/// 指定なし
			/// </summary>
			NONE,
			/// <summary>
			/// X方向のみ
			/// </summary>
			DIR_X,
			/// <summary>
			/// Y方向のみ
			/// </summary>
			DIR_Y,
			/// <summary>
			/// X,Y方向
			/// </summary>
			DIR_XY,
		}
		#endregion

		#region enum EnumTypeBaseClmSRC
		/// <summary>
		/// NULL is the value 0 and is not written: base_type is left out.
		/// </summary>
		public enum EnumTypeBaseClmSRC
		{
			NULL,
			UMEMBEDDED,
			EMBEDDED,
		}
		#endregion

		#region XmlAttribute

		/// <summary>
		/// [XmlAttribute] 側面かぶり厚さＸ　始点
		/// </summary>
		[XmlAttribute("depth_cover_start_X")]
        public double StartCoverDepthX { get; set; }


		/// <summary>
		/// [XmlAttribute] 側面かぶり厚さＹ　始点
		/// </summary>
		[XmlAttribute("depth_cover_start_Y")]
        public double StartCoverDepthY { get; set; }

		/// <summary>
		/// [XmlAttribute] 側面かぶり厚さＸ　終点
		/// </summary>
		[XmlAttribute("depth_cover_end_X")]
        public double EndCoverDepthX { get; set; }

		/// <summary>
		/// [XmlAttribute] 側面かぶり厚さＹ　終点
		/// </summary>
		[XmlAttribute("depth_cover_end_Y")]
        public double EndCoverDepthY { get; set; }

		/// <summary>
		/// [XmlAttribute] 類筋の配筋種別
		/// </summary>
		[XmlAttribute("kind_reinforcement_corner")]
        public string CornerBarKindText
        {
            get { return this._CornerBarKind; }
            set { this._CornerBarKind = value; }
        }

        /// <summary>
        /// 類筋の配筋種別 (文字列)
        /// </summary>
        protected string _CornerBarKind
        {
            get
            {
                string rtStr;
                if (this.CornerBarKind == EnumKindBarCornerClmSRC.NULL)
                {
                    // NULL is written as "NONE".
                    rtStr = EnumKindBarCornerClmSRC.NONE.ToString();
                }
                else
                {
                    rtStr = this.CornerBarKind.ToString();
                }
                return rtStr;
            }

            set
            {
                // A failed parse overwrites NONE with the value 0, which is NULL. This includes
                // wrong case, an empty string and null.
                EnumKindBarCornerClmSRC et = EnumKindBarCornerClmSRC.NONE;
                Enum.TryParse<EnumKindBarCornerClmSRC>(value, out et);
                this.CornerBarKind = et;
            }
        }

        /// <summary>
        /// [XmlAttribute] 類筋の配筋種別
        /// </summary>
        [XmlIgnore]
        public EnumKindBarCornerClmSRC CornerBarKind { get; set; }

        /// <summary>
        /// [XmlAttribute] 配筋ピッチ
        /// </summary>
        [XmlAttribute("interval_reinforcement")]
        public double BarInterval { get; set; }

        /// <summary>
        /// [XmlAttribute] 主筋径
        /// </summary>
        [XmlAttribute("D_reinforcement_main")]
        public string DiameterMain { get; set; }

        /// <summary>
        /// [XmlAttribute] 主筋強度
        /// </summary>
        [XmlAttribute("strength_reinforcement_main")]
        public string StrengthMain { get; set; }

        /// <summary>
        /// [XmlAttribute] かぶり部主筋径
        /// </summary>
        [XmlAttribute("D_reinforcement_2nd_main")]
        public string DiameterBar2ndMain { get; set; }

        /// <summary>
        /// [XmlAttribute] かぶり部主筋強度
        /// </summary>
        [XmlAttribute("strength_reinforcement_2nd_main")]
        public string StrengthBar2ndMain { get; set; }

        /// <summary>
        /// [XmlAttribute] 副帯筋径
        /// </summary>
        [XmlAttribute("D_reinforcement_band")]
        public string DiameterBarBand { get; set; }

        /// <summary>
        /// [XmlAttribute] 副帯筋強度
        /// </summary>
        [XmlAttribute("strength_reinforcement_band")]
        public string StrengthBarBand { get; set; }

        /// <summary>
        /// [XmlAttribute] スパイラル筋径
        /// </summary>
        [XmlAttribute("D_bar_spacing")]
        public string DiameterBarSpacing { get; set; }

        /// <summary>
        /// [XmlAttribute] スパイラル筋強度
        /// </summary>
        [XmlAttribute("strength_bar_spacing")]
        public string StrengthBarSpacing { get; set; }

        /// <summary>
        /// [XmlAttribute] コンクリート設計基準強度
        /// </summary>
        [XmlAttribute("strength_concrete")]
        public string StrengthConcrete { get; set; }

        /// <summary>
        /// [XmlAttribute] 基礎部施工タイプ
        /// </summary>
        [XmlAttribute("base_type")]
        public string BaseTypeText
        {
            get { return this._BaseType; }
            set { this._BaseType = value; }
        }

        /// <summary>
        /// 基礎部施工タイプ (文字列)
        /// </summary>
        protected string _BaseType
        {
            get
            {
                string rtStr;
                // NULL gives null, so base_type is left out; the setter turns null or "" back into NULL.
                if (this.BaseType == EnumTypeBaseClmSRC.NULL)
                {
                    rtStr = null;
                }
                else
                {
                    rtStr = BaseType.ToString();
                }
                return rtStr;
            }

            set
            {
                EnumTypeBaseClmSRC et = EnumTypeBaseClmSRC.NULL;
                // The member names are matched case-sensitively, so the text must equal
                // "UMEMBEDDED" or "EMBEDDED" exactly.
                Enum.TryParse<EnumTypeBaseClmSRC>(value, out et);
                this.BaseType = et;
            }
        }

        /// <summary>
        /// 基礎部施工タイプ
        /// </summary>
        [XmlIgnore]
        public EnumTypeBaseClmSRC BaseType { get; set; }
        #endregion

        #region XmlArray XmlArrayItem
        /// <summary>
        /// [XmlArray/XmlArrayItem] 配筋の配置図リスト
        /// </summary>
        [XmlArray("StbSecBar_Arrangement"),	
        XmlArrayItem("StbSecRect_Column_Same", typeof(StbSecRect_Column_Same)),
        XmlArrayItem("StbSecRect_Column_Not_Same", typeof(StbSecRect_Column_Not_Same)),
        XmlArrayItem("StbSecCircle_Column_Same", typeof(StbSecCircle_Column_Same)),	
        XmlArrayItem("StbSecCircle_Column_Not_Same", typeof(StbSecCircle_Column_Not_Same))]
		public StbLstBarColumn BarArrangement {
			get {
				// The getter must not return null: the four element names listed above pick the
				// item type added here.
				if ( m_lstBarColumn == null ) {
					m_lstBarColumn = new StbLstBarColumn();
				}
				 return m_lstBarColumn;
            }
        }

		/// <summary>
		/// [XmlArrayItem] X形配筋リスト
		/// </summary>
		[XmlArrayItem("StbSecRect_Column_XReinforced")]
        public List<StbSecRect_Column_XReinforced> StbSecRect_Column_XReinforced
        {get {
				// Created on first read, so callers can always add to the result.
				if(_StbSecRect_Column_XReinforced == null) {
					_StbSecRect_Column_XReinforced = new List<StbSecRect_Column_XReinforced>();
				}
				return _StbSecRect_Column_XReinforced;
            }}

        /// <summary>
        /// X形配筋リスト
        /// </summary>
        private List<StbSecRect_Column_XReinforced> _StbSecRect_Column_XReinforced;

		#endregion

		#region XmlElement
        /// <summary>
        /// [XmlElement] コンクリート断面
        /// </summary>
        [XmlElement("StbSecFigure")]
        public StbMngSecConcreteClm Concrete { get; set; }

        /// <summary>
        /// [XmlElement] SRC部材の鉄骨断面
        /// </summary>
        [XmlElement("StbSecSteelColumn_SRC")]
        public StbLstSecSteelClmSRC Steel
        {
			get {
				// Deserialization adds the steel items to this instance.
				if ( m_lstSteelClmSRC == null ) {
					m_lstSteelClmSRC = new StbLstSecSteelClmSRC();
				}
                return m_lstSteelClmSRC;
            }
        }

        /// <summary>
        /// 柱部材を構成する通し材
        /// </summary>
        [XmlElement("StbSecBaseProduct")]
        public StbSecBaseProduct Product { get; set; }
        #endregion

        /// <summary>
        /// Main bar and sub-hoop diameters start empty instead of null, unlike the other string
        /// attributes.
        /// </summary>
        public StbSecColumn_SRC()
        {
			this.DiameterMain = "";
            this.DiameterBarBand = "";
		}
	}

	#region StbModelSecColumn_SRC
	/// <summary>
	/// SRC柱の断面数値オブジェクト
	/// </summary>
	public class StbLstModelSecClmSRC : List< StbSecColumn_SRC > { }
	#endregion
}
