/*
 * Steel brace section whose steel profiles live in a list created on first use, plus a list type
 * that collects these brace sections.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// 鉄骨造のブレース
    /// </summary>
    public class StbSecBrace_S : AbstStbSecBrace
	{
		#region 内部変数定義
		private StbLstSecSteelBrace m_lstSteel;
		#endregion

		#region XmlElement

		/// <summary>
		/// [XmlElement] 軸断面
		/// </summary>
		[XmlElement("StbSecSteelBrace")]
		public StbLstSecSteelBrace Steel {
			get {
				// Created on first read, so the getter never returns null and items can be added
				// even though the property has no setter.
				if ( m_lstSteel == null ) {
					m_lstSteel = new StbLstSecSteelBrace();
				}
				return m_lstSteel;
			}
		}
		#endregion
	}

	#region StbModelSecBraceS
	/// <summary>
	/// [XmlElement] ブレースの断面表コレクション 下位クラスオブジェクト
	/// </summary>
	public class StbLstModelSecBraceS : List< StbSecBrace_S > {}
	#endregion StbModelSecBraceS
}
