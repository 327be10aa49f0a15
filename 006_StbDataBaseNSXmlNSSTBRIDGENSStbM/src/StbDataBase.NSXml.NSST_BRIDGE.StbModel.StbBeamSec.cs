using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// X方向に定着されている梁断面(RC)
    /// </summary>
    public class StbSecBeam_XReinforced : StbSecBeam_Same_Section
    {
        /// <summary>
        /// 主筋本数（梁上）
        /// </summary>
        [XmlAttribute("count_main_top")]
        public int Count_Main_Top { get; set; }

        /// <summary>
        /// 主筋本数（梁下）
        /// </summary>
        [XmlAttribute("count_main_bottom")]
        public int Count_Main_Bottom { get; set; }
    }
}
