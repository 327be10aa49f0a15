/*
 * Holds one drawing axis as a name and the start and end points of a straight line, each bound to
 * an XML attribute by XmlSerializer. Any coordinate left out of the element reads as 0, and a null
 * Name is not written.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    // <StbDrawingAxis>
    public class StbDrawingAxis
    {
        #region 列挙

        #endregion

        #region プロパティ
        #region 属性
        // 名称
        [XmlAttribute("name")]
        public string Name
        {
            get; set;
        }

        // 始点のＸ座標
        [XmlAttribute("start_x")]
        public double Start_X
        {
            get; set;
        }

        // 始点のＹ座標
        [XmlAttribute("start_y")]
        public double Start_Y
        {
            get; set;
        }

        // 終点のＸ座標
        [XmlAttribute("end_x")]
        public double End_X
        {
            get; set;
        }

        // 終点のＹ座標
        [XmlAttribute("end_y")]
        public double End_Y
        {
            get; set;
        }
        #endregion

        #region 基礎柱種別情報
        #endregion
        #endregion
    }
}
