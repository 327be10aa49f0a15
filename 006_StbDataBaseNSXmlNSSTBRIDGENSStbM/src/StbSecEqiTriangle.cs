/*
 * Holds a section shape as three doubles, B, C and depth, bound to XML attributes of those names.
 * Any attribute left out reads as 0, and no relation between the three values is checked.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    // <StbSecEqiTriangle>
    public class StbSecEqiTriangle
    {
        #region プロパティ

        #region 属性
        // 幅 B
        [XmlAttribute("B")]
        public double B
        {
            get;
            set;
        }
        // 幅 C
        [XmlAttribute("C")]
        public double C
        {
            get;
            set;
        }
        // 深さ 
        [XmlAttribute("depth")]
        public double Depth
        {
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
