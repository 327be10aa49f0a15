/*
 * Describes a deck slab section: product type, concrete strength and depth, top and bottom cover,
 * a bar arrangement list and a deck product element. The constructor presets product type and
 * concrete depth, and both values stay when the matching attributes are missing from XML that is
 * read.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbModelSecSlabDeck : StbModelSecSlab
    {
        #region XML属性
        public enum EnumTypeProductSlabDeck
        {
            FLAT,
            COMPOSITE
        }

        [XmlAttribute("product_type")]
        public EnumTypeProductSlabDeck ProductType { get; set; }

        [XmlAttribute("strength_concrete")]
        public string ConcreteStrength { get; set; }

        [XmlAttribute("depth_concrete")]
        public double ConcreteDepth { get; set; }

        [XmlAttribute("depth_cover_top")]
        public double TopCoverDepth { get; set; }

        [XmlAttribute("depth_cover_bottom")]
        public double BottomCoverDepth { get; set; }

        #endregion

        #region XML配列要素
        StbLstBar m_lstBar;

        /// <summary>
        /// Three element names are accepted here, unlike the RC slab section, which splits the
        /// one-way entry into two types.
        /// </summary>
        [XmlArray("StbSecBar_Arrangement")]
        [XmlArrayItem("StbSecStandard_Slab", typeof(StbSecStandard_Slab))]
        [XmlArrayItem("StbSec2Way_Slab", typeof(StbSec2Way_Slab))]
        [XmlArrayItem("StbSec1Way_Slab", typeof(StbSec1Way_Slab))]
        public StbLstBar BarArrangement
        {
            get
            {
                if (null == m_lstBar)
                {
                    m_lstBar = new StbLstBar();
                }

                return m_lstBar;
            }
        }
        #endregion 

        #region XML要素

        public StbModelSecSlabDeck()
        {
            // COMPOSITE is preset although it is not the enum's first member, so an unset
            // product_type writes COMPOSITE.
            this.ProductType   = StbModelSecSlabDeck.EnumTypeProductSlabDeck.COMPOSITE;
            this.ConcreteDepth = 0.0;
        }
        
        [XmlElement("StbSecDeck_Product")]
        public StbInfProductDeck Product { get; set; }
       
        #endregion XML要素
    }

    public class StbLstModelSecSlabDeck : List<StbModelSecSlabDeck>
    {
    }
}
