/*
 * Analysis model content: nodes, grid axes, drawing axes and stories as wrapped lists, plus the
 * member, section and slab-frame blocks as single child elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbDataBase.NSXml.NSST_BRIDGE
{
    /// <summary>
    /// 解析モデル情報
    /// </summary>
    public class StbModel
    {
        /// <summary>
        /// The four lists start empty; MemberMngModel, SectionMngModel and SlabFrameOption stay
        /// null until assigned or read, and null ones are not written.
        /// </summary>
        public StbModel()
        {
            StbNodes        = new List<StbNode>();
            // StbAxes holds X and Y axes together; the element name, StbX_Axis or StbY_Axis, picks
            // the class on read, and the object's class picks the name on write.
            StbAxes         = new List<StbXY_Axis>();
            // With no XmlArray on StbDrawingAxes, its wrapper element takes the property name.
            StbDrawingAxes  = new List<StbDrawingAxis>();
            StbStories      = new List<StbStory>();
        }
        /// <summary>
        /// 節点情報
        /// </summary>
        [XmlArray("StbNodes")]
        [XmlArrayItem("StbNode",typeof(StbNode))]
        public List<StbNode> StbNodes { get; set; }

        /// <summary>
        /// 通芯情報（X軸・Y軸）
        /// </summary>
        [XmlArray("StbAxes")]
        [XmlArrayItem("StbX_Axis", typeof(StbX_Axis))]
        [XmlArrayItem("StbY_Axis", typeof(StbY_Axis))]
        public List<StbXY_Axis> StbAxes { get; set; }

        /// <summary>
        /// 伏図モデル作成用通芯情報
        /// </summary>
        [XmlArrayItem("StbDrawingAxis")]
        public List<StbDrawingAxis> StbDrawingAxes { get; set; }

        /// <summary>
        /// 階情報
        /// </summary>
        [XmlArray("StbStories")]
        [XmlArrayItem("StbStory")]
        public List<StbStory> StbStories { get; set; }

        /// <summary>
        /// 構造軸線情報
        /// </summary>
        [XmlElement("StbMembers")]
        public StbMembers MemberMngModel{ get; set; }
        
        /// <summary>
        /// 断面情報
        /// </summary>
        [XmlElement("StbSections")]
        public StbSections SectionMngModel{ get; set; }

        /// <summary>
        /// 工作図作成用オプション情報
        /// </summary>
        [XmlElement("StbSlabFrames")]
        public StbSlabFrames SlabFrameOption { get; set; }

    }
}
