/*
 * RC foundation section data for XML: cover depths, concrete strength, the concrete figure and a
 * bar arrangement list whose item element names pick the concrete bar type on read and write. The
 * list is created on first access, and a list type collects these sections.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// 基礎の断面オブジェクト(RC配筋)
    /// </summary>
    public class StbSecFoundation_RC : AbstStbSecFoundation
    {
		/// <summary>
		/// Backing list for BarArrangement; it stays null until the getter first runs.
		/// </summary>
		private StbLstBarFnd m_lstBarFnd;

		#region XmlAttribute

        /// <summary>
        /// [XmlAttribute] コンクリート設計基準強度
        /// </summary>
        [XmlAttribute("strength_concrete")]
        public string ConcreteStrength { get; set; }
        
        /// <summary>
        /// [XmlAttribute] 上端主筋かぶり厚
        /// </summary>
        [XmlAttribute("depth_cover_top")]
        public double TopCoverDepth { get; set; }
        
        /// <summary>
        /// [XmlAttribute] 下端主筋かぶり厚
        /// </summary>
        [XmlAttribute("depth_cover_bottom")]
        public double BottomCoverDepth { get; set; }
        
        /// <summary>
        /// [XmlAttribute] 側面かぶり厚
        /// </summary>
        [XmlAttribute("depth_cover_side")]
        public double SideCoverDepth { get; set; }
        #endregion

        #region XmlElement

        /// <summary>
        /// [XmlElement] コンクリート部の断面図
        /// </summary>
        [XmlElement("StbSecFigure")]
        public StbMngSecConcreteFnd Concrete { get; set; }

        /// <summary>
        /// [XmlArray/XmlArrayItem] 基礎部の配筋リスト
        /// </summary>
        [XmlArray("StbSecBar_Arrangement"),
         XmlArrayItem("StbSecRect", typeof(StbInfBarFndRect)),
         XmlArrayItem("StbSecTriangle", typeof(StbInfBarFndTriangle)),
         XmlArrayItem("StbSecThreeWay"),
         XmlArrayItem("StbSecContinuous", typeof(StbInfBarFndContinuous))]
		public StbLstBarFnd BarArrangement {
			get {
				// Lazy creation means BarArrangement is never null; with no setter, items are
				// added to this same instance.
				if(m_lstBarFnd == null ) {
						m_lstBarFnd = new StbLstBarFnd();
				}
				return m_lstBarFnd;
            }
        }
		#endregion

    }

	#region StbModelSecFoundation_RC
	/// <summary>
	/// 基礎の断面オブジェクト（RC配筋）コレクション
	/// </summary>
	public class StbLstModelSecFndRC : List< StbSecFoundation_RC > { }
	#endregion
}
