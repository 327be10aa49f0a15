/*
 * RC wall section for XML: cover depths, concrete strength, wall thickness and two lists created
 * on first use, one for wall bar layouts and one for wall opening bars. A list type collects these
 * sections.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// 鉄筋コンクリート系の壁断面オブジェクト
    /// </summary>
    public class StbSecWall_RC : AbstStbSecWall
    {
        private StbLstBar m_lstBar;
		/// <summary>
		/// Kept apart from m_lstBar so opening bar items are held and serialized separately from
		/// the wall's own bar layouts.
		/// </summary>
		private StbLstBarOpen m_lstBarOpen;

		#region XmlAttribute
        /// <summary>
        /// [XmlAttribute] 外側かぶり厚さ
        /// </summary>
        [XmlAttribute("depth_cover_outside")]
        public double OutsideCoverDepth { get; set; }
        
        /// <summary>
        /// [XmlAttribute] 内側かぶり厚さ
        /// </summary>
        [XmlAttribute("depth_cover_inside")]
        public double InsideCoverDepth { get; set; }
        
        /// <summary>
        /// [XmlAttribute] コンクリート設計基準強度
        /// </summary>
        [XmlAttribute("strength_concrete")]
        public string ConcreteStrength { get; set; }
        
        /// <summary>
        /// [XmlAttribute] 壁厚
        /// </summary>
        [XmlAttribute("depth")]
        public double Depth { get; set; }
        #endregion

        #region XmlElement
		/// <summary>
		/// [XmlArray/XmlArrayItem] 配筋
		/// </summary>
		[XmlArray("StbSecBar_Arrangement"),
         XmlArrayItem("StbSecSingle", typeof(StbSecSingle)),
         XmlArrayItem("StbSecDouble_Net", typeof(StbSecDouble_Net)),
         XmlArrayItem("StbSecZigzag", typeof(StbSecZigzag)),
         XmlArrayItem("StbSecInside_And_OutSide", typeof(StbSecInside_And_Outside)),
         XmlArrayItem("StbSecWallEdge", typeof(StbSecWallEdge))]
		public StbLstBar BarArrangement {
			get {
				// Created on first read, so BarArrangement is never null and takes items through
				// the getter alone.
				if( m_lstBar == null ) {
					m_lstBar = new StbLstBar();
				}
				return m_lstBar;
            }
        }

        /// <summary>
        /// Items in this list are written as StbSecOpen_Wall elements.
        /// </summary>
        [XmlArrayItem("StbSecOpen_Wall", typeof(StbSecOpen_Wall))]
        public StbLstBarOpen BarArrangementOpen {
			get {
				// Same lazy creation as BarArrangement, keeping BarArrangementOpen non-null.
				if( m_lstBarOpen == null ) { 
					m_lstBarOpen = new StbLstBarOpen();
				}
				return m_lstBarOpen;
            }
        }
		#endregion
    }

	#region SbModelSecWallRC

	/// <summary>
	/// 鉄筋コンクリート系の壁断面オブジェクトコレクション
	/// </summary>
	public class StbLstModelSecWallRC : List< StbSecWall_RC > { }
	#endregion
}
