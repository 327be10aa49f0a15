/*
 * Bar counts and pitches for a beam whose section is the same along its length, each read from an
 * XML attribute. It covers top and bottom main bars in up to three layers, a second set of those
 * six counts, stirrup pitch and count, web bars, and spacing-bar pitch and count.
 * StbSecBeam_Start_End_Section extends this class with a position, and StbLstBarBeam exposes the
 * first entry as Same.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
     public class StbSecBeam_Same_Section
    {
        #region Attributes

        [XmlAttribute("count_main_top_1st")]
        public int MainTop1stCount { get; set; }
        [XmlAttribute("count_main_top_2nd")]
        public int MainTop2ndCount { get; set; }
        [XmlAttribute("count_main_top_3rd")]
        public int MainTop3rdCount { get; set; }
        [XmlAttribute("count_main_bottom_1st")]
        public int MainBottom1stCount { get; set; }
        [XmlAttribute("count_main_bottom_2nd")]
        public int MainBottom2ndCount { get; set; }
        [XmlAttribute("count_main_bottom_3rd")]
        public int MainBottom3rdCount { get; set; }
        /// <summary>
        /// The count_2nd_... attributes repeat the six top and bottom layer counts for a second set
        /// of main bars, kept apart from the first set.
        /// </summary>
        [XmlAttribute("count_2nd_main_top_1st")]
        public int Count_2nd_Main_Top_1st { get; set; }
        [XmlAttribute("count_2nd_main_top_2nd")]
        public int Count_2nd_Main_Top_2nd { get; set; }
        [XmlAttribute("count_2nd_main_top_3rd")]
        public int Count_2nd_Main_Top_3rd { get; set; }
        [XmlAttribute("count_2nd_main_bottom_1st")]
        public int Count_2nd_Main_Bottom_1st { get; set; }
        [XmlAttribute("count_2nd_main_bottom_2nd")]
        public int Count_2nd_Main_Bottom_2nd { get; set; }
        [XmlAttribute("count_2nd_main_bottom_3rd")]
        public int Count_2nd_Main_Bottom_3rd { get; set; }
        [XmlAttribute("pitch_stirrup")]
        public double StirrupPitch { get; set; }
        [XmlAttribute("count_stirrup")]
        public int StirrupCount { get; set; }
        [XmlAttribute("count_web")]
        public int WebCount { get; set; }
        [XmlAttribute("pitch_bar_spacing")]
        public double SpacePitch { get; set; }
        [XmlAttribute("count_bar_spacing")]
        public int SpaceCount { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Counts and pitches are value types, so any missing attribute reads as 0 or 0.0; the four
        /// assignments here restate that default.
        /// </summary>
        public StbSecBeam_Same_Section()
        {
            MainTop1stCount = 0;
            MainBottom1stCount = 0;
            StirrupCount = 0;
            StirrupPitch = 0.0;
        }
        #endregion
        #region Methods
        #endregion
    }
}
