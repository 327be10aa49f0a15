/*
 * Bottom-slab bar group of a strip footing: position and pitch are declared here, while strength,
 * diameter and count come from AbstStbInfBarFnd, all as XML attributes.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// 底版筋の配置情報（布基礎）
    /// </summary>
    public class StbInfBarFndContinuous : AbstStbInfBarFnd
    {
        public StbInfBarFndContinuous()
            : base()
        {
            // Without this, a missing pos attribute would leave MAIN_TOP, the enum's zero value.
            Position = EnumPosBarFndContinuous.HORIZONTAL;
        }
        [XmlAttribute("pos")]
        public EnumPosBarFndContinuous Position { get; set; }
        public enum EnumPosBarFndContinuous
        {
            MAIN_TOP, MAIN_BOTTOM, TRANSVERS_TOP, TRANSVERS_BOTTOM, HORIZONTAL
        }
        [XmlAttribute("pitch")]
        public double BarPitch { get; set; }
    }
}
