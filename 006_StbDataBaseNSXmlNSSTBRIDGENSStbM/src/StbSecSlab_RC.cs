/*
 * RC slab section for XML: three flags, concrete strength, top and bottom cover depths, a concrete
 * figure and a bar arrangement list. Each flag is a bool hidden from the serializer and exposed
 * through a string property that converts on every get and set, so the attribute text and the bool
 * always agree. The bar list is created on first access, and a list type collects these sections.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// 鉄筋コンクリート系スラブの断面オブジェクト
    /// </summary>
    public class StbSecSlab_RC : AbstStbSecSlab
    {
        private StbLstBar m_lstBar;

        #region XmlAttribute
        /// <summary>
        /// [XmlAttribute] 基礎に用いている
        /// </summary>
        [XmlAttribute("isFoundation")]
        public string isFoundationString
        {
            get
            {
                return Convert.ToString(isFoundation);
            }
            set
            {
                // Convert.ToBoolean accepts "true" or "false" in any case and turns null into
                // false; other text throws FormatException. An absent isFoundation attribute skips
                // this setter, leaving false.
                isFoundation = Convert.ToBoolean(value);
            }
        }
        /// <summary>
        /// The bool is the value code uses; isFoundationString is its only XML form. The same
        /// pattern holds for isEarthen and isCanti below.
        /// </summary>
        [XmlIgnore]
        public bool isFoundation { get; set; }

        /// <summary>
        /// [XmlAttribute] 土に接している
        /// </summary>
        [XmlAttribute("isEarthen")]
        public string isEarthenString
        {
            get
            {
                // For example, isEarthen true is written as isEarthen="True".
                return Convert.ToString(isEarthen);
            }
            set
            {
                isEarthen = Convert.ToBoolean(value);
            }
        }
        [XmlIgnore]
        public bool isEarthen { get; set; }

        /// <summary>
        /// [XmlAttribute] 片持ちスラブである
        /// </summary>
        [XmlAttribute("isCanti")]
        public string isCantiString
        {
            get
            {
                return Convert.ToString(isCanti);
            }
            set
            {
                isCanti = Convert.ToBoolean(value);
            }
        }
        [XmlIgnore]
        public bool isCanti { get; set; }

        /// <summary>
        /// [XmlAttribute] コンクリート設計基準強度
        /// </summary>
        [XmlAttribute("strength_concrete")]
        public string ConcreteStrength { get; set; }
        
        /// <summary>
        /// [XmlAttribute] 上端主筋側面かぶり厚さ
        /// </summary>
        [XmlAttribute("depth_cover_top")]
        public double TopCoverDepth { get; set; }
        
        /// <summary>
        /// [XmlAttribute] 下端主筋側面かぶり厚さ
        /// </summary>
        [XmlAttribute("depth_cover_bottom")]
        public double BottomCoverDepth { get; set; }
        #endregion

        #region XmlElement
        /// <summary>
        /// [XmlElement] 鉄筋コンクリート系スラブの断面図
        /// </summary>
        [XmlElement("StbSecFigure")]
        public StbMngSecConcreteSlab Concrete { get; set; }

        /// <summary>
        /// [XmlArray/XmlArrayItem] 配筋
        /// </summary>
        [XmlArray("StbSecBar_Arrangement"),
            XmlArrayItem("StbSecStandard_Slab", typeof(StbSecStandard_Slab)),
            XmlArrayItem("StbSec2Way_Slab", typeof(StbSec2Way_Slab)),
            XmlArrayItem("StbSec1Way_Slab_1", typeof(StbSec1Way_Slab_1)),
            XmlArrayItem("StbSec1Way_Slab_2", typeof(StbSec1Way_Slab_2))]
        public StbLstBar BarArrangement
        {
            get
            {
                // Created on first read so the getter never yields null and items go into this
                // instance.
                if (m_lstBar == null) {
                    m_lstBar = new StbLstBar();
                }
                return m_lstBar;
            }
        }
        #endregion
    }

    #region StbModelSecSlab_RC
    /// <summary>
    /// 鉄筋コンクリート系スラブの断面オブジェクトコレクション
    /// </summary>
    public class StbLstModelSecSlabRC : List< StbSecSlab_RC > { }
    #endregion
}
