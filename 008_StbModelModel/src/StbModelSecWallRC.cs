/*
 * Describes an RC wall section with cover, concrete strength and depth attributes and a bar
 * arrangement list whose entries come in four types. A plain list type gathers these sections.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbModelSecWallRC : StbModelSecWall
    {
        #region XML属性
 
        [XmlAttribute("depth_cover_outside")]
        public double OutsideCoverDepth { get; set; }

        [XmlAttribute("depth_cover_inside")]
        public double InsideCoverDepth { get; set; }

        [XmlAttribute("strength_concrete")]
        public string ConcreteStrength { get; set; }

        [XmlAttribute("depth")]
        public double Depth { get; set; }

        #endregion

        #region XML配列要素
        StbLstBar m_lstBar;

        /// <summary>
        /// Each element name is tied to one type. The last name is spelled StbSecInside_And_OutSide
        /// while its type is StbSecInside_And_Outside, and the name must match the XML text
        /// exactly, case included.
        /// </summary>
        [XmlArray("StbSecBar_Arrangement")]
        [XmlArrayItem("StbSecSingle", typeof(StbSecSingle))]
        [XmlArrayItem("StbSecDouble_Net", typeof(StbSecDouble_Net))]
        [XmlArrayItem("StbSecZigzag", typeof(StbSecZigzag))]
        [XmlArrayItem("StbSecInside_And_OutSide", typeof(StbSecInside_And_Outside))]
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
    }

    public class StbLstModelSecWallRC : List<StbModelSecWallRC>
    {
    }
}
