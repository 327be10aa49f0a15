/*
 * Holds product data read from and written to XML by XmlSerializer: a base-plate product and a
 * deck product, each named by company and product code, with the deck also carrying its depth.
 * Each property maps to one XML attribute, and each constructor sets the defaults used when an
 * attribute is absent.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    #region ベースプレート部材格納ここから
    /// <summary>
    /// ベースプレート部材格納クラス
    /// </summary>
    [XmlType("StbSecBaseProduct")]
    public class StbInfBasePlateProduct
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbInfBasePlateProduct()
        {
            // Empty strings, unlike null, are still written out as empty product_company and
            // product_code attributes.
            CompanyName = "";
            ProductCode = "";
        }
        /// <summary>
        /// 会社名
        /// </summary>
        [XmlAttribute("product_company")]
        public string CompanyName { get; set; }
        /// <summary>
        /// 製品コード
        /// </summary>
        [XmlAttribute("product_code")]
        public string ProductCode { get; set; }
    }
    #endregion  ベースプレート部材格納ここまで

    #region デッキ材格納ここから
    /// <summary>
    /// デッキ材格納クラス
    /// </summary>
    [XmlType("StbSecDeck_Product")]
    public class StbInfProductDeck
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbInfProductDeck()
        {
            // Null leaves both string attributes out of the output, while DeckDepth, a double, is
            // always written, as "0" when unset.
            CompanyName = null;
            ProductCode = null;
            DeckDepth = 0.0;
        }
        /// <summary>
        /// 会社名
        /// </summary>
        [XmlAttribute("product_company")]
        public string CompanyName { get; set; }
        /// <summary>
        /// 製品コード
        /// </summary>
        [XmlAttribute("product_code")]
        public string ProductCode { get; set; }
        /// <summary>
        /// デッキせい
        /// </summary>
        [XmlAttribute("deck_depth")]
        public double DeckDepth { get; set; }

    }
    #endregion デッキ材格納ここまで
}
