/*
 * Deck product reference whose company and code start null, so XmlSerializer leaves those
 * attributes out until they are set, while deck_depth defaults to 0 and is always written.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    [XmlType("StbSecDeck_Product")]
    public class StbSecDeck_Product
    {
        public StbSecDeck_Product()
        {
            this.CompanyName = null;
            this.ProductCode = null;
            this.DeckDepth = 0;
        }
        
        [XmlAttribute("product_company")]
        public string  CompanyName { get; set;}

        [XmlAttribute("product_code")]
        public string ProductCode { get; set; }

        [XmlAttribute("deck_depth")]
        public double DeckDepth { get; set; }
    }
}
