/*
 * Bottom-slab bar group of an isolated footing, adding only a position attribute to the strength,
 * diameter and count from AbstStbInfBarFnd.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// 底版筋の配置情報（独立基礎）
    /// </summary>
    public class StbInfBarFndRect : AbstStbInfBarFnd
    {
        public StbInfBarFndRect()
            : base()
        {
            // A missing pos reads as this rather than X_TOP.
            Position = EnumPosBarFndRect.HORIZONTAL;
        }
        [XmlAttribute("pos")]
        public EnumPosBarFndRect Position { get; set; }
        public enum EnumPosBarFndRect
        {
            X_TOP, X_BOTTOM, Y_TOP, Y_BOTTOM, HORIZONTAL
        }
    }
}
