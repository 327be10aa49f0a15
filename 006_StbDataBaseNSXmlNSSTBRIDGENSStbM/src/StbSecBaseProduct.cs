/*
 * Product reference whose company and code start as empty strings, so both are written even when
 * unset, unlike StbSecDeck_Product's null defaults.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	[XmlType("StbSecBaseProduct")]
	public class StbSecBaseProduct
	{
		public StbSecBaseProduct()
		{
			CompanyName = "";
			ProductCode = "";
		}

		[XmlAttribute("product_company")]
		public string CompanyName { get; set; }

		[XmlAttribute("product_code")]
		public string ProductCode { get; set; }

	}
}
