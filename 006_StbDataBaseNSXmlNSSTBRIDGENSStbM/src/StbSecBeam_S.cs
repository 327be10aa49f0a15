/*
 * Adds joint ids and a lazily created StbSecSteelBeam child to the shared beam-section attributes.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
    public class StbSecBeam_S : AbstStbSecBeam {
		public StbSecBeam_S() { }

		[XmlAttribute("joint_id_start")]
		public int Joint_Id_Start { get; set; }
		[XmlAttribute("joint_id_end")]
		public int Joint_Id_End { get; set; }

        private StbLstSecSteelBeam m_lstSteel;

        [XmlElement("StbSecSteelBeam")]
        public StbLstSecSteelBeam Steel {
            get {
                // Created on the first get so Steel is never null; with no setter, the serializer
                // works on this same instance.
                if (m_lstSteel == null) {
                    m_lstSteel = new StbLstSecSteelBeam();
                } return m_lstSteel;
            }
        }
    }
}
