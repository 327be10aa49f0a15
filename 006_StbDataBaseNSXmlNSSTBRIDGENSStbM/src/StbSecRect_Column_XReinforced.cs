/*
 * Adds three main bar counts to the column bar base: along X, along Y, and a total. Each is an int
 * XML attribute.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecRect_Column_XReinforced : AbstStbInfBarColumn
    {

        /// <summary>
        /// 主筋X方向配筋本数
        /// </summary>
        [XmlAttribute("count_main_X")]
        public int Count_Main_X
        {
            get;
            set;
        }
        /// <summary>
        /// 主筋Y方向配筋本数
        /// </summary>
        [XmlAttribute("count_main_Y")]
        public int Count_Main_Y
        {
            get;
            set;
        }

        /// <summary>
        /// 主筋配筋本数合計
        /// </summary>
        [XmlAttribute("count_main_total")]
        public int Count_Main_Total
        {
            // The total is read as given, not computed. For example, X = 4 and Y = 4 leave the
            // total at whatever the file says, or 0 if it is absent.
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
