using System;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// RC柱の断面数値オブジェクト
    /// </summary>
    public class StbSecColumn_RC : AbstSetSecColumn
    {
        /// <summary>
        /// Created lazily by BarArrangement.
        /// </summary>
        private StbLstBarColumn m_lstBarColumn;

        #region enum EnumKindBarCorner
        /// <summary>
        /// NULL is the value 0, so it is the result of a failed parse. A new object starts at NONE.
        /// </summary>
        public enum EnumKindBarCorner {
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
            DIR_XY }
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
        public string _CornerBarKind
        {
            get
            {
                // NULL is written as "NONE", so the NULL marker is never output.
                string rtStr;
                if (this.CornerBarKind == EnumKindBarCorner.NULL)
                {
                    rtStr = EnumKindBarCorner.NONE.ToString();
                }
                else
                {
                    rtStr = this.CornerBarKind.ToString();
                }
                return rtStr;
            }

            set
            {
                // The NONE start value does not survive a failed parse, because TryParse then
                // writes the value 0, which is NULL. For example, "dir_x" (wrong case) or an empty
                // string gives NULL. A numeric string such as "2" parses to the member with that
                // value.
                EnumKindBarCorner et = EnumKindBarCorner.NONE;
                Enum.TryParse<EnumKindBarCorner>(value, out et);
                this.CornerBarKind = et;
            }
        }

        /// <summary>
        /// [XmlAttribute] 類筋の配筋種別
        /// </summary>
        [XmlIgnore]
        public EnumKindBarCorner CornerBarKind { get; set; }
        
        
        /// <summary>
        /// [XmlAttribute] 配筋ピッチ
        /// </summary>
        [XmlAttribute("interval_reinforcement")]
        public double BarInterval { get; set; }
        
        /// <summary>
        /// [XmlAttribute] 主筋径
        /// </summary>
        [XmlAttribute("D_reinforcement_main")]
        public string DiameterBarMain { get; set; }
        
        /// <summary>
        /// [XmlAttribute] 主筋強度
        /// </summary>
        [XmlAttribute("strength_reinforcement_main")]
        public string StrengthBarMain { get; set; }
        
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
        /// [XmlAttribute] 帯筋径
        /// </summary>
        [XmlAttribute("D_reinforcement_axial")]
        public string DiameterAxial { get; set; }
        
        /// <summary>
        /// [XmlAttribute] 帯筋強度
        /// </summary>
        [XmlAttribute("strength_reinforcement_axial")]
        public string StrengthAxial { get; set; }
        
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
        /// [XmlAttribute] Ｘ方向芯鉄筋始点
        /// </summary>
        [XmlAttribute("center_reinforcement_start_X")]
        public double Center_Reinforcement_Start_X { get; set; }
        
        /// <summary>
        /// [XmlAttribute] Ｘ方向芯鉄筋終点
        /// </summary>
        [XmlAttribute("center_reinforcement_end_X")]
        public double Center_Reinforcement_End_X { get; set; }

        /// <summary>
        /// [XmlAttribute] Ｙ方向芯鉄筋始点
        /// </summary>
        [XmlAttribute("center_reinforcement_start_Y")]
        public double Center_Reinforcement_Start_Y { get; set; }
        
        /// <summary>
        /// [XmlAttribute] Ｙ方向芯鉄筋終点
        /// </summary>
        [XmlAttribute("center_reinforcement_end_Y")]
        public double Center_Reinforcement_End_Y { get; set; }
        #endregion

        #region XmlElement
        /// <summary>
        /// [XmlElement] コンクリート断面
        /// </summary>
        [XmlElement("StbSecFigure")]
        public StbMngSecConcreteClm Concrete { get; set; }

        /// <summary>
        /// [XmlArray/XmlArrayItem] 柱の配筋リスト
        /// </summary>
        [XmlArray("StbSecBar_Arrangement"),
         XmlArrayItem("StbSecRect_Column_Same", typeof(StbSecRect_Column_Same)),
         XmlArrayItem("StbSecRect_Column_Not_Same", typeof(StbSecRect_Column_Not_Same)),
         XmlArrayItem("StbSecCircle_Column_Same", typeof(StbSecCircle_Column_Same)),
         XmlArrayItem("StbSecCircle_Column_Not_Same", typeof(StbSecCircle_Column_Not_Same)),
         XmlArrayItem("StbSecRect_Column_XReinforced", typeof(StbSecRect_Column_XReinforced))]
        public StbLstBarColumn BarArrangement {
			// The getter must not return null: XmlSerializer adds the StbSecBar_Arrangement
			// children to this list, choosing each item type by element name.
			get {
				if( m_lstBarColumn == null ) {
						m_lstBarColumn = new StbLstBarColumn();
				}
				return m_lstBarColumn;
			}
		}
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecColumn_RC()
        {

            // Main bar and sub-hoop diameters start empty instead of null. All other string
            // attributes start null and are left out of the XML.
            this.DiameterBarMain = "";
            this.DiameterBarBand = "";
            this.CornerBarKind = EnumKindBarCorner.NONE;
        }
    }
}
