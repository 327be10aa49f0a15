/*
 * RC opening section whose only data is a bar arrangement list holding slab or wall opening items,
 * created on first access, plus a collection type.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// 開口の断面オブジェクト（RC配筋）
    /// </summary>
    public class StbSecOpen_RC : AbstStbSecOpen
    {
		private StbLstBarOpen	m_lstBarOpen;
        #region XmlElement

        /// <summary>
        /// [XmlArray/XmlArrayItem] 開口部の配筋リスト
        /// </summary>
        [XmlArray("StbSecBar_Arrangement"),
         XmlArrayItem("StbSecOpen_Slab", typeof(StbSecOpen_Slab)),
         XmlArrayItem("StbSecOpen_Wall", typeof(StbSecOpen_Wall))]
		public StbLstBarOpen BarArrangement {
			get {
				// The getter never returns null, so items can be added without a setter.
				if( m_lstBarOpen == null ) {

					m_lstBarOpen = new StbLstBarOpen();
				}
				return m_lstBarOpen;
            }
        }
        #endregion
    }

	#region StbModelSecOpen_RC
	/// <summary>
	/// 開口の断面オブジェクト（RC配筋）
	/// </summary>
	public class StbLstModelSecOpenRC : List< StbSecOpen_RC > { }
	#endregion
}
