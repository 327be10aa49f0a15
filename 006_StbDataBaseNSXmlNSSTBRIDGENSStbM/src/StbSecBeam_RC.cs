/*
 * Adds to the shared beam-section attributes the bar diameters and strengths, concrete strength,
 * cover depths and bar positions. It also has two child parts: a StbSecFigure element and a
 * StbSecBar_Arrangement list whose items are typed by element name. Bar diameters and strengths
 * are kept as raw strings, not numbers.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
    public class StbSecBeam_RC : AbstStbSecBeam {
        /// <summary>
        /// Only these two strings start as "", so D_reinforcement_main and D_stirrup are always
        /// written; the other string attributes stay null and are omitted until set.
        /// </summary>
        public StbSecBeam_RC() {
            MainBarDiameter = "";
            StirrupBarDiameter = "";
        }

        /// <summary>
        /// Same bool-to-text wrapper as in StbGirder: "True" or "False" out, Convert.ToBoolean in,
        /// and FormatException on other text.
        /// </summary>
        [XmlAttribute("isFoundation")]
        public string isFoundationString {
            get {
                return System.Convert.ToString(isFoundation);
            }
            set {
                isFoundation = System.Convert.ToBoolean(value);
            }
        }
        [XmlIgnore]
        public bool isFoundation { get; set; }

        [XmlAttribute("D_reinforcement_main")]
        public string MainBarDiameter { get; set; }
        [XmlAttribute("D_reinforcement_2nd_main")]
        public string D_Reinforcement_2nd_Main { get; set; }
        [XmlAttribute("strength_reinforcement_main")]
        public string MainBarStrength { get; set; }
        [XmlAttribute("strength_reinforcement_2nd_main")]
        public string Strength_Reinforcement_2nd_Main { get; set; }
        [XmlAttribute("D_stirrup")]
        public string StirrupBarDiameter { get; set; }
        [XmlAttribute("strength_stirrup")]
        public string StirrupBarStrength { get; set; }
        [XmlAttribute("D_reinforcement_web")]
        public string WebBarDiameter { get; set; }
        [XmlAttribute("strength_reinforcement_web")]
        public string WebBarStrength { get; set; }
        [XmlAttribute("D_bar_spacing")]
        public string SpacingBarDiameter { get; set; }
        [XmlAttribute("strength_bar_spacing")]
        public string SpacingBarStrength { get; set; }
        
        [XmlAttribute("strength_concrete")]
        public string ConcreteStrength { get; set; }
        
        /// <summary>
        /// The double attributes below have no null form and are written even when 0.
        /// </summary>
        [XmlAttribute("depth_cover_top")]
        public double TopCoverDepth { get; set; }
        [XmlAttribute("depth_cover_bottom")]
        public double BottomCoverDepth { get; set; }
        [XmlAttribute("depth_cover_left")]
        public double LeftCoverDepth { get; set; }
        [XmlAttribute("depth_cover_right")]
        public double RightCoverDepth { get; set; }
        [XmlAttribute("interval_reinforcement")]
        public double BarInterval { get; set; }
        [XmlAttribute("center_reinforcement_top")]
        public double Center_Reinforcement_Top { get; set; }
        [XmlAttribute("center_reinforcement_bottom")]
        public double Center_Reinforcement_Bottom { get; set; }
        [XmlAttribute("bar_length_start")]
        public double Bar_Length_Start { get; set; }
        [XmlAttribute("bar_length_end")]
        public double Bar_Length_End { get; set; }

        #region Child
        /// <summary>
        /// Backing list for BarArrangement, created on the first read of the property.
        /// </summary>
        private StbLstBarBeam m_lstBarBeam;

        /// <summary>
        /// Concrete has a setter and no default, so it stays null, and StbSecFigure is omitted,
        /// until it is assigned or read from XML.
        /// </summary>
        [XmlElement("StbSecFigure")]
        public StbMngSecConcreteBeam Concrete { get; set; }
        /// <summary>
        /// Each item's element name selects its type on read, so a StbSecBeam_Start_End_Section
        /// child becomes a StbSecBeam_Start_End_Section; on write, the item's type selects the
        /// name.
        /// </summary>
        [XmlArray("StbSecBar_Arrangement")]
        [XmlArrayItem("StbSecBeam_Same_Section",typeof(StbSecBeam_Same_Section))]
        [XmlArrayItem("StbSecBeam_Start_Center_End_Section", typeof(StbSecBeam_Start_Center_End_Section))]
        [XmlArrayItem("StbSecBeam_Start_End_Section", typeof(StbSecBeam_Start_End_Section))]
        [XmlArrayItem("StbSecBeam_XReinforced", typeof(StbSecBeam_XReinforced))]
        public StbLstBarBeam BarArrangement {
            get {
                // Lazy creation means callers and the serializer never get null, and with no
                // setter, reading fills the instance this getter returns.
                if (m_lstBarBeam == null) {
                    m_lstBarBeam = new StbLstBarBeam();
                } return m_lstBarBeam;
            }
        }
        #endregion
    }
}
