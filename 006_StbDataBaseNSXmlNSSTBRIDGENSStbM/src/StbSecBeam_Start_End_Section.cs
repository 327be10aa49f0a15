/*
 * Beam bar record for sections that change along the span. It holds every count of
 * StbSecBeam_Same_Section plus a "pos" of start, center or end.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecBeam_Start_End_Section : StbSecBeam_Same_Section
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge梁主筋断面情報　配置
        /// </summary>
        public enum EnumPosBarBeam
        {
            /// <summary>
            /// 始端主筋
            /// </summary>
            START,
            /// <summary>
            /// 中央主筋
            /// </summary>
            CENTER,
            /// <summary>
            /// 終端主筋
            /// </summary>
            END
        }

        /// <summary>
        /// 配置位置
        /// </summary>
        [XmlAttribute("pos")]
        public EnumPosBarBeam Position { get; set; }

        #endregion
        #region Constructor
        /// <summary>
        /// START is also the enum's zero value, so a missing "pos" reads as the start section.
        /// </summary>
        public StbSecBeam_Start_End_Section()
        {
            Position = EnumPosBarBeam.START;
        }
        #endregion
        #region Methods
        #endregion
    }
}
