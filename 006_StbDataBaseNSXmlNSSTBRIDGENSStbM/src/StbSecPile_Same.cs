/*
 * Pile bar data for piles whose bars are the same along their length, each value an XML attribute.
 * It holds strength, diameter name and count for the first outer ring of main bars and for the
 * core bars, plus strength, diameter and pitch for the hoops. StbSecPile_Top_Bottom adds a
 * position to it, and StbLstBarPile returns the first entry as Same.
 */
using System.Xml.Serialization;
using static StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecPile_Same;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecPile_Same
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge杭筋情報　外周外側　同一でない
        /// </summary>
        /// <param name="strength">鉄筋の強度等級</param>
        /// <param name="D">鉄筋径名称</param>
        /// <param name="count">筋の本数</param>
        /// <param name="countCore">中子筋の本数</param>
        /// <param name="pitchBand">帯筋間隔</param>

        [XmlAttribute("strength_main_circumference_1st")]
        public string MainCircumferenceStrength { get; set; }
        [XmlAttribute("D_main_circumference_1st")]
        public string MainCircumferenceD { get; set; }
        [XmlAttribute("count_main_circumference_1st")]
        public int MainCircumferenceCount { get; set; }
        [XmlAttribute("strength_main_core")]
        public string MainCoreStrength { get; set; }
        [XmlAttribute("D_main_core")]
        public string MainCoreD { get; set; }
        [XmlAttribute("count_main_core")]
        public int MainCoreCount { get; set; }
        [XmlAttribute("strength_band")]
        public string BandStrength { get; set; }
        [XmlAttribute("D_band")]
        public string BandD { get; set; }
        [XmlAttribute("pitch_band")]
        public double BandPitch { get; set; }

        #endregion
        #region Constructor
        /// <summary>
        /// The two diameter names start empty while the strengths stay null. XmlSerializer omits
        /// null string attributes on write but writes empty ones, so these two groups behave
        /// differently when the record is written back.
        /// </summary>
        public StbSecPile_Same()
        {
            MainCircumferenceD = "";
            MainCircumferenceCount = 0;
            BandD = "";
            BandPitch = 0.0;
        }
        #endregion
        #region Methods
        #endregion
    }
}
