/*
 * Holds the beam-section attributes shared by the RC, S and SRC sections: floor, beam kind, and
 * two flags that are kept as bools but written as text through string wrappers.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
    public class AbstStbSecBeam : AbstStbModelSec {
        public AbstStbSecBeam() {}

        /// <summary>
        /// 大梁：０，小梁：１
        /// </summary>
        public enum EnumKindBeam {
            GIRDER, BEAM
        }

        /// <summary>
        /// Floor starts null, so the floor attribute is left out until it is set.
        /// </summary>
        [XmlAttribute("floor")]
        public string Floor { get; set; }
        /// <summary>
        /// BeamKind is written by member name and is never set here, so it starts at GIRDER.
        /// </summary>
        [XmlAttribute("kind_beam")]
        public EnumKindBeam BeamKind { get; set; }

        /// <summary>
        /// XmlSerializer sees only this string. Convert writes "True" or "False" and reads those in
        /// any case, so a value such as "1" throws FormatException during reading.
        /// </summary>
        [XmlAttribute("isCanti")]
        public string isCantiString {
            get {
                return System.Convert.ToString(isCanti);
            }
            set {
                isCanti = System.Convert.ToBoolean(value);
            }
        }
        [XmlIgnore]
        public bool isCanti { get; set; }

        /// <summary>
        /// Same text round trip as isCantiString, backed by isOutIn.
        /// </summary>
        [XmlAttribute("isOutIn")]
        public string isOutInString {
            get {
                return System.Convert.ToString(isOutIn);
            }
            set {
                isOutIn = System.Convert.ToBoolean(value);
            }
        }
        [XmlIgnore]
        public bool isOutIn { get; set; }
    }
}
