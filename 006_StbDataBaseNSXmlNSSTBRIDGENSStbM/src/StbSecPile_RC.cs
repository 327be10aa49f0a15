/*
 * RC pile section for XML, holding concrete strength, side and top cover depths, a concrete figure
 * and a bar arrangement list whose items are same, top-bottom or top-center-bottom layouts. The
 * list is created on first access; a list type collects these sections.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	/// <summary>
	/// 杭の断面オブジェクト（RC配筋）
	/// </summary>
	public class StbSecPile_RC : AbstStbSecPile
    {
		/// <summary>
		/// Null until BarArrangement is first read.
		/// </summary>
		private StbLstBarPile m_lstBarPile;
		#region XmlAttribute

        /// <summary>
        /// [XmlAttribute] コンクリート設計基準強度
        /// </summary>
        [XmlAttribute("strength_concrete")]
        public string ConcreteStrength { get; set; }
        
        /// <summary>
        /// [XmlAttribute] 側面かぶり厚
        /// </summary>
        [XmlAttribute("depth_cover")]
        public double CoverDepth { get; set; }
        
        /// <summary>
        /// [XmlAttribute] 上端主筋かぶり厚
        /// </summary>
        [XmlAttribute("depth_cover_top")]
        public double Depth_Cover_Top { get; set; }
        #endregion

        #region XmlElement

        /// <summary>
        /// [XmlElement] コンクリート部の断面図、円形RCの場合必須
        /// </summary>
        [XmlElement("StbSecFigure")]
        public StbMngSecConcretePile Concrete { get; set; }

        /// <summary>
        /// [XmlArray/XmlArrayItem] 杭の配筋リスト
        /// </summary>
        [XmlArray("StbSecBar_Arrangement"),
         XmlArrayItem("StbSecPile_Same", typeof(StbSecPile_Same)),
         XmlArrayItem("StbSecPile_Top_Bottom", typeof(StbSecPile_Top_Bottom)),
         XmlArrayItem("StbSecPile_Top_Center_Bottom", typeof(StbSecPile_Top_Center_Bottom))]
		public StbLstBarPile BarArrangement {
			get {
				// Creating the list here keeps BarArrangement non-null, so the serializer and
				// callers can add items through the getter alone.
				if( m_lstBarPile == null ) {
					m_lstBarPile = new StbLstBarPile();
				}
				return m_lstBarPile;
            }
        }
		#endregion

    }

	/// <summary>
	/// 杭の断面オブジェクト（RC配筋）コレクション
	/// </summary>
	public class StbLstModelSecPileRC : List< StbSecPile_RC > { }
}
