/*
 * Holds a section given by widths DX and DY, four corner pairs CX1/CY1 through CX4/CY4, and a
 * depth. All are doubles bound to XML attributes. No value is derived or checked here: a missing
 * attribute gives 0, and a corner value larger than half the width is kept exactly as read.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    // <StbSecOctagon>
    public class StbSecOctagon
    {
        #region プロパティ

        #region 属性
        /// <summary>
        /// 幅X
        /// </summary>
        [XmlAttribute("DX")]
        public double DX
        {
            get;
            set;
        }

        /// <summary>
        /// 幅Y
        /// </summary>
        [XmlAttribute("DY")]
        public double DY
        {
            get;
            set;
        }
        /// <summary>
        /// 角1X
        /// </summary>
        [XmlAttribute("CX1")]
        public double CX1
        {
            // Each of the four corners has its own X and Y attribute, so the corners need not
            // match one another.
            get;
            set;
        }

        /// <summary>
        /// 角1Y
        /// </summary>
        [XmlAttribute("CY1")]
        public double CY1
        {
            get;
            set;
        }

        /// <summary>
        /// 角2X
        /// </summary>
        [XmlAttribute("CX2")]
        public double CX2
        {
            get;
            set;
        }

        /// <summary>
        /// 角2Y
        /// </summary>
        [XmlAttribute("CY2")]
        public double CY2
        {
            get;
            set;
        }
        /// <summary>
        /// 角3X
        /// </summary>
        [XmlAttribute("CX3")]
        public double CX3
        {
            get;
            set;
        }

        /// <summary>
        /// 角3Y
        /// </summary>
        [XmlAttribute("CY3")]
        public double CY3
        {
            get;
            set;
        }

        /// <summary>
        /// 角4X
        /// </summary>
        [XmlAttribute("CX4")]
        public double CX4
        {
            get;
            set;
        }

        /// <summary>
        /// 角4Y
        /// </summary>
        [XmlAttribute("CY4")]
        public double CY4
        {
            get;
            set;
        }
        // 深さ 
        [XmlAttribute("depth")]
        public double Depth
        {
            // XML attribute names are case-sensitive, so only depth in lower case binds to this
            // property; Depth or DEPTH would be ignored.
            get;
            set;
        }
        #endregion // 属性
        #region 要素
        #endregion // 要素

        #endregion // プロパティ

        #region 初期化
        #endregion
    }
}
