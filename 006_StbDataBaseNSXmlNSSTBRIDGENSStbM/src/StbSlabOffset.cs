/*
 * Holds one X and Y offset pair bound to the offset_X and offset_Y attributes. StbSlab keeps these
 * in StbLstSlabOffset and writes each one as a StbSlabOffset item.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSlabOffset
    {
        /// <summary>
        /// オフセットX
        /// </summary>
        [XmlAttribute("offset_X")]
        public double Offset_X
        {
            get;
            set;
        }
        /// <summary>
        /// オフセットY
        /// </summary>
        [XmlAttribute("offset_Y")]
        public double Offset_Y
        {
            get;
            set;
        }
        #region プロパティ

        #region 属性
        #endregion // 属性

        #region 要素
        #endregion // 要素

        #endregion // プロパティ
    }
}
