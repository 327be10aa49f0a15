using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
	/// ブレースの断面表コレクション
	/// </summary>
	[XmlType("_StbSecBrace")]
    public class AbstStbSecBrace : AbstStbModelSec
    {
		/// <summary>
		/// The parameterless constructor lets XmlSerializer create the type when reading.
		/// </summary>
		public AbstStbSecBrace() { }

		#region enum BraceKind 
        /// <summary>
        /// ブレースの種類
        /// </summary>
        public enum EnumKindBrace
		{
		    /// <summary>
		    /// 立面軸組
		    /// </summary>
		    VERTICAL,
		    /// <summary>
		    /// 水平構面
		    /// </summary>
		    HORIZONTAL,
		}
		#endregion

		#region XmlAttribute

        /// <summary>
        /// [XmlAttribute] 階
        /// </summary>
        [XmlAttribute("floor")]
        public string Floor { get; set; }

        /// <summary>
        /// [XmlAttribute] ブレースの種類
        /// </summary>
        [XmlAttribute("kind_brace")]
        public EnumKindBrace BraceKind { get; set; }
		#endregion
    }


	#region OlbModelSecBrace
	/// <summary>
	/// [XmlElement] ブレースの断面表コレクション
	/// </summary>
	[XmlType("_StbSecBraces")]
	public class StbLstModelSecBrace : List< AbstStbSecBrace > {}
	#endregion OlbModelSecBrace

}
