/*
 * Describes one bar set by position, strength, diameter and count, all bound to XML attributes.
 * The position is one of five fixed names, and the other three are kept as text.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecThreeWay
    {
        /// <summary>
        /// ３方向の位置種別
        /// </summary>
        public enum EmPos
        {
            /// <summary>
            /// The member names are the XML values, so pos must match one exactly, such as
            /// MAIN_TOP. Any other text makes XmlSerializer throw.
            /// </summary>
            MAIN_TOP,
            MAIN_BOTTOM,
            OUTSIDE_TOP,
            OUTSIDE_BOTTOM,
            HORIZONTAL
        }
        /// <summary>
        /// 配置位置
        /// </summary>
        [XmlAttribute("pos")]
        public EmPos Pos
        {
            get;
            set;

        }
        /// <summary>
        /// 強度
        /// </summary>
        [XmlAttribute("strength")]
        public string Strength
        {
            get;
            set;
        }
        /// <summary>
        /// 径
        /// </summary>
        [XmlAttribute("D")]
        public string D
        {
            get;
            set;
        }
        /// <summary>
        /// 個数
        /// </summary>
        [XmlAttribute("count")]
        public string Count
        {
            // Count is a string, so a non-numeric value is accepted when read.
            get;
            set;
        }
    }
}
