/*
 * Root of the structural model data: node, axis and story lists, each in its own wrapper array
 * element, plus members, sections and slab frames as child elements. The three lists are created
 * on first read and have no setters, so XmlSerializer fills them through their getters. The other
 * three properties stay null until they are assigned or read from XML.
 */
using StbDataBase.NSXml.NSST_BRIDGE;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using System;
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbModelMngStructure
    {
        private StbLstModelNode m_lstModelNode = null;
        private StbLstModelAxis m_lstModelAxis = null;
        private StbLstModelStory m_lstModelStory = null;

        [XmlArray("StbNodes")]
        [XmlArrayItem(Type = typeof(StbModelNode), ElementName = "StbNode")]
        public StbLstModelNode NodeModelList
        {
            get
            {
                if (m_lstModelNode == null)
                {
                    m_lstModelNode = new StbLstModelNode();
                }
                return m_lstModelNode;
            }
        }

        /// <summary>
        /// Each axis is written as StbX_Axis or StbY_Axis according to its runtime type and is read
        /// back as that type. Only these two types can be serialized in this list.
        /// </summary>
        [XmlArray("StbAxes")]
        [XmlArrayItem(Type = typeof(StbX_Axis), ElementName = "StbX_Axis")]
        [XmlArrayItem(Type = typeof(StbY_Axis), ElementName = "StbY_Axis")]
        public StbLstModelAxis AxisModelList
        {
            get
            {
                if (m_lstModelAxis == null)
                {
                    m_lstModelAxis = new StbLstModelAxis();
                }
                return m_lstModelAxis;
            }
        }

        [XmlArray("StbStories")]
        [XmlArrayItem(Type = typeof(StbModelStory), ElementName = "StbStory")]
        public StbLstModelStory StoryModelList
        {
            get
            {
                if (m_lstModelStory == null)
                {
                    m_lstModelStory = new StbLstModelStory();
                }
                return m_lstModelStory;
            }
        }

        #region XMLPropertyObject

        /// <summary>
        /// When this is null, XmlSerializer writes no StbMembers element; the same holds for
        /// sections and slab frames.
        /// </summary>
        [XmlElement("StbMembers")]
        public StbMembers MemberMngModel
        {
            get;
            set;
        }

        [XmlElement("StbSections")]
        public StbSections SectionMngModel
        {
            get;
            set;
        }

        [XmlElement("StbSlabFrames")]
        public StbMngModelSlabFrame SlabFrameOption
        {
            get;
            set;
        }

        #endregion
    }
}
