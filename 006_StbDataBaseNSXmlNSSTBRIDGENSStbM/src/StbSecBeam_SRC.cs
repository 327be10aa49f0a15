/*
 * Combines the RC section's bar, concrete and cover attributes with the S section's joint ids and
 * StbSecSteelBeam child, and adds offset and level. Both child collections are created lazily
 * behind get-only properties, while StbSecFigure is an ordinary settable property. The attribute
 * names match StbSecBeam_RC but several C# names differ, such as DiameterMain versus
 * MainBarDiameter.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
    public class StbSecBeam_SRC : AbstStbSecBeam {
        /// <summary>
        /// Only DiameterMain and DiameterStirrup start as "", so D_reinforcement_main and D_stirrup
        /// are always written; the other strings are omitted while null.
        /// </summary>
        public StbSecBeam_SRC() {
            DiameterMain = "";
            DiameterStirrup = "";
        }

        /// <summary>
        /// Same bool-to-text wrapper as StbSecBeam_RC: "True" or "False" out, and FormatException
        /// on other text when read.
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
        public string DiameterMain { get; set; }
        [XmlAttribute("D_reinforcement_2nd_main")]
        public string D_Reinforcement_2nd_Main { get; set; }
        [XmlAttribute("strength_reinforcement_main")]
        public string StrengthMain { get; set; }
        [XmlAttribute("strength_reinforcement_2nd_main")]
        public string Strength_Reinforcement_2nd_Main { get; set; }
        [XmlAttribute("D_stirrup")]
        public string DiameterStirrup { get; set; }
        [XmlAttribute("strength_stirrup")]
        public string StrengthStirrup { get; set; }
        [XmlAttribute("D_reinforcement_web")]
        public string DiameterWeb { get; set; }
        [XmlAttribute("strength_reinforcement_web")]
        public string StrengthWeb { get; set; }
        [XmlAttribute("D_bar_spacing")]
        public string DiameterBarSpacing { get; set; }
        [XmlAttribute("strength_bar_spacing")]
        public string StrengthBarSpacing { get; set; }
        [XmlAttribute("strength_concrete")]
        public string StrengthConcrete { get; set; }
        /// <summary>
        /// These doubles have no null form and are written even when 0.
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
        /// <summary>
        /// Among the beam sections here, only SRC has offset and level, and unlike RC it has no
        /// bar_length attributes.
        /// </summary>
        [XmlAttribute("offset")]
        public double Offset { get; set; }
        [XmlAttribute("level")]
        public double Level { get; set; }

		/// <summary>
		/// Joint ids are plain ints, so 0 is written when unset.
		/// </summary>
		[XmlAttribute("joint_id_start")]
		public int Joint_Id_Start { get; set; }
		[XmlAttribute("joint_id_end")]
		public int Joint_Id_End { get; set; }

		#region Child
		/// <summary>
		/// Backing fields for the two lazily created child collections.
		/// </summary>
		private StbLstBarBeam m_lstBarBeam;
        private StbLstSecSteelBeam m_lstSteel;

        /// <summary>
        /// Stays null, and StbSecFigure is omitted, until it is assigned or read from XML.
        /// </summary>
        [XmlElement("StbSecFigure")]
        public StbMngSecConcreteBeam Concrete { get; set; }
        /// <summary>
        /// Three item names are mapped, without the StbSecBeam_XReinforced name that StbSecBeam_RC
        /// accepts; each child's element name selects its type.
        /// </summary>
        [XmlArray("StbSecBar_Arrangement")]
		[XmlArrayItem("StbSecBeam_Same_Section",typeof(StbSecBeam_Same_Section))]
		[XmlArrayItem("StbSecBeam_Start_Center_End_Section",typeof(StbSecBeam_Start_Center_End_Section))]
		[XmlArrayItem("StbSecBeam_Start_End_Section",typeof(StbSecBeam_Start_End_Section))]
		public StbLstBarBeam BarArrangement {
            get {
                // Created on first access so BarArrangement is never null, and the serializer
                // fills this instance since there is no setter.
                if (m_lstBarBeam == null) {
                    m_lstBarBeam = new StbLstBarBeam();
                } return m_lstBarBeam;
            }
        }

        [XmlElement("StbSecSteelBeam")]
        public StbLstSecSteelBeam Steel {
            get {
                if (m_lstSteel == null) {
                    // Same lazy creation for Steel, so it is never null.
                    m_lstSteel = new StbLstSecSteelBeam();
                } return m_lstSteel;
            }
        }
        #endregion
    }
}
