/*
 * Steel deck slab section for XML: product type, concrete strength and depth, top and bottom
 * depths, a bar arrangement list and a deck product element. The constructor sets the starting
 * product type, and the bar list is created on first access. A list type collects these sections.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// デッキ系の鋼製スラブの断面オブジェクト
    /// </summary>
    public class StbSecSlab_Deck : AbstStbSecSlab
    {
		private StbLstBar m_lstBar;
		#region enum EnumTypeProductSlabDeck
		/// <summary>
		/// Written to product_type by member name, such as "COMPOSITE".
		/// </summary>
		public enum EnumTypeProductSlabDeck {
			/// <summary>
			/// 平板
			/// </summary>
			FLAT,
			/// <summary>
			/// コンポジット
			/// </summary>
			COMPOSITE,
		}
		#endregion

		/// <summary>
		/// The serializer calls this constructor before applying attributes, so a deck read without
		/// product_type keeps COMPOSITE, not FLAT, the enum's zero value.
		/// </summary>
		public StbSecSlab_Deck()
		{
			this.ProductType  = EnumTypeProductSlabDeck.COMPOSITE;
			this.ConcreteDepth = 0.0;
        }

		#region XmlAttribute  
        /// <summary>
        /// [XmlAttribute] 断面形状タイプ
        /// </summary>
        [XmlAttribute("product_type")]
        public EnumTypeProductSlabDeck ProductType { get; set; }

        /// <summary>
        /// [XmlAttribute] コンクリート設計基準強度
        /// </summary>
        [XmlAttribute("strength_concrete")]
        public string ConcreteStrength { get; set; }
        
        /// <summary>
        /// [XmlAttribute] コンクリート厚
        /// </summary>
        [XmlAttribute("depth_concrete")]
        public double ConcreteDepth { get; set; }
        
        /// <summary>
        /// [XmlAttribute] 鋼板かぶり
        /// </summary>
        [XmlAttribute("depth_cover_top")]
        public double TopCoverDepth { get; set; }
        
        /// <summary>
        /// [XmlAttribute] デッキ鋼板厚
        /// </summary>
        [XmlAttribute("depth_cover_bottom")]
        public double BottomCoverDepth { get; set; }
        #endregion

        #region XmlElement
		/// <summary>
		/// [XmlArray/XmlArrayItem] 配筋
		/// </summary>
		[XmlArray("StbSecBar_Arrangement"),
			XmlArrayItem("StbSecStandard_Slab", typeof(StbSecStandard_Slab)),
			XmlArrayItem("StbSec2Way_Slab", typeof(StbSec2Way_Slab)),
			XmlArrayItem("StbSec1Way_Slab", typeof(StbSec1Way_Slab))]
		public StbLstBar BarArrangement {
			get {
				// Lazy creation keeps the getter from returning null, which lets items be added
				// with no setter.
				if( m_lstBar == null ) { 
					m_lstBar = new StbLstBar();
				}
				return m_lstBar;
            }
        }

        /// <summary>
        /// [XmlElement] 工法
        /// </summary>
        [XmlElement("StbSecDeck_Product")]
        public StbSecDeck_Product Product { get; set; }
        #endregion
    }

    #region StbModelSecSlab_Deck
    /// <summary>
    /// デッキ系の鋼製スラブの断面オブジェクトコレクション
    /// </summary>
    public class StbLstModelSecSlabDeck : List< StbSecSlab_Deck > { }
    #endregion
}
