/*
 * Describes an RC pile section through concrete strength and cover attributes, a figure element
 * and a wrapped bar arrangement list whose entries can be of three types. A plain list type
 * gathers these sections.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbModelSecPileRC : StbModelSecPile
    {
        #region XML属性
        [XmlAttribute("strength_concrete")]
        public string ConcreteStrength { get; set; }

        [XmlAttribute("depth_cover")]
        public double CoverDepth { get; set; }

        #endregion XML属性

        #region XML要素
        [XmlElement("StbSecFigure")]
        public StbMngSecConcretePile Concrete { get; set; }
 
        #endregion XML要素

        #region XML配列要素

        StbLstBarPile m_lstBarPile;

        /// <summary>
        /// Inside StbSecBar_Arrangement, each child element name picks the class created on
        /// reading, and each entry's runtime type picks the element name on writing.
        /// </summary>
        [XmlArray("StbSecBar_Arrangement")]
        [XmlArrayItem("StbSecPile_Same", typeof(StbInfBarPileSame))]
        [XmlArrayItem("StbSecPile_Top_Bottom", typeof(StbInfBarPileTopBottom))]
        [XmlArrayItem("StbSecPile_Top_Center_Bottom", typeof(StbInfBarPileTopCenterBottom))]
        public StbLstBarPile BarArrangement
        {
            get
            {
                if (null == m_lstBarPile)
                {
                    m_lstBarPile = new StbLstBarPile();
                }

                return m_lstBarPile;
            }
        }
        #endregion XML配列要素
    }

    public class StbLstModelSecPileRC : List<StbModelSecPileRC>
    {
    }
}
