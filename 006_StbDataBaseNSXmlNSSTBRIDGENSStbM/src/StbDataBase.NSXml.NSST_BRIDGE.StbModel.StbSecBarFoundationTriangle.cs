/*
 * Bottom-slab bar group of a triangular footing; like the strip-footing type but without pitch,
 * and with its own nested position enum.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// 底版筋の配置情報（三角配筋基礎）
    /// </summary>
    public class StbInfBarFndTriangle : AbstStbInfBarFnd
    {
        public StbInfBarFndTriangle() : base()
        {
            // A missing pos reads as HORIZONTAL.
            Position = EnumPosBarFndTriangle.HORIZONTAL;
        }

        [XmlAttribute("pos")]
        public EnumPosBarFndTriangle Position { get; set; }
        public enum EnumPosBarFndTriangle
        {
            MAIN_TOP, MAIN_BOTTOM, TRANSVERS_TOP, TRANSVERS_BOTTOM, HORIZONTAL
        }
    }
}
