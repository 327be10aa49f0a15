/*
 * Describes an RC slab section with a foundation flag, concrete strength, cover depths, a figure
 * element and a bar arrangement list. The flag is stored once in a private field:
 * IsFoundationString converts it to and from the isFoundation text for XML, and IsFoundation gives
 * code typed access to the same field. The bar list is created on first access.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbModelSecSlabRC : StbModelSecSlab
    {
        private bool m_bFoundation;

        #region XML属性属性
        [XmlAttribute("isFoundation")]
        public string IsFoundationString
        {
            get
            {
                // Writes true or false in lower case from the stored flag, so a new section writes
                // false.
                string sRetVal = "true";

                if (false == this.m_bFoundation)
                {
                    sRetVal = "false";
                }

                return sRetVal;
            }

            set
            {
                // The comparison ignores case, and any text other than true sets false; null
                // cannot be passed because ToLower is called on it.
                if ("true" == value.ToLower())
                {
                    this.m_bFoundation = true;
                }
                else
                {
                    this.m_bFoundation = false;
                }
            }
        }

        [XmlIgnore]
        public bool IsFoundation
        {
            get { return this.m_bFoundation; }
            set { this.m_bFoundation = value; }
        }

        [XmlAttribute("strength_concrete")]
        public string ConcreteStrength { get; set; }

        [XmlAttribute("depth_cover_top")]
        public double TopCoverDepth { get; set; }

        [XmlAttribute("depth_cover_bottom")]
        public double BottomCoverDepth { get; set; }

        #endregion

        #region XML要素
        [XmlElement("StbSecFigure")]
        public StbMngSecConcreteSlab Concrete { get; set; }
        #endregion

        #region XML配列要素
        StbLstBar m_lstBar;

        /// <summary>
        /// Four entry types are accepted, with separate element names for the two one-way variants.
        /// </summary>
        [XmlArray("StbSecBar_Arrangement")]
        [XmlArrayItem("StbSecStandard_Slab", typeof(StbSecStandard_Slab))]
        [XmlArrayItem("StbSec2Way_Slab", typeof(StbSec2Way_Slab))]
        [XmlArrayItem("StbSec1Way_Slab_1", typeof(StbSec1Way_Slab_1))]
        [XmlArrayItem("StbSec1Way_Slab_2", typeof(StbSec1Way_Slab_2))]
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

        #region コンストラクタ
        public StbModelSecSlabRC()
            : base()
        {
        }
        #endregion
    }

    public class StbLstModelSecSlabRC : List<StbModelSecSlabRC>
    {
    }
}
