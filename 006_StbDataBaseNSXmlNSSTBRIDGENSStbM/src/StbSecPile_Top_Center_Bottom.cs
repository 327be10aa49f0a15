/*
 * Extends StbSecPile_Same with the place along the pile where a bar set applies, taken from the
 * pos attribute.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    // <StbSecPile_Top_Center_Bottom>
    public class StbSecPile_Top_Center_Bottom : StbSecPile_Same
    {
        #region 列挙

        // 配置場所種別
        public enum EnumBarPileTopCenterBottomPoition
        {
            TOP,             // 杭頭筋

            CENTER,          // 杭中間筋

            BOTTOM           // 杭尖端筋
        }

        #endregion

        #region プロパティ

        #region 属性

        // 配置位置
        [XmlAttribute("pos")]
        public EnumBarPileTopCenterBottomPoition Position
        {
            get;
            set;
        }

        #endregion // 属性

        #region 要素
        #endregion // 要素

        #endregion // プロパティ

        #region 初期化
        public StbSecPile_Top_Center_Bottom()
        {
            // Without this line Position would start at TOP, the enum's zero value. Setting it
            // here makes a pos-less element read as BOTTOM.
            Position = EnumBarPileTopCenterBottomPoition.BOTTOM;
        }
        #endregion
    }
}
