/*
 * Adds to AbstStbInfBar an edge position (one of four vertical or horizontal ends) and a bar count
 * from XML, plus a pitch kept only in memory.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecWallEdge : AbstStbInfBar
    {
        public enum EmPosWallEdge
        {
            VERTICAL_START,
            VERTICAL_END,
            HORIZONTAL_BOTTOM,
            HORIZONTAL_TOP
        }
        /// <summary>
        /// 配置場所種別
        /// </summary>
        [XmlAttribute("pos")]
        public EmPosWallEdge Pos
        {
            get;
            set;
        }
        /// <summary>
        /// 配筋本数
        /// </summary>
        [XmlAttribute("count")]
        public int Count
        {
            get;
            set;
        }
        /// <summary>
        /// 鉄筋ピッチ
        /// </summary>
        [XmlIgnore]
        public double BarPitch
        {
            // Because of XmlIgnore, BarPitch is never written and is 0 after reading until code
            // sets it.
            get;
            set;
        }
    }
}
