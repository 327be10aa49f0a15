/*
 * Base for section records with only the id and name attributes; unlike AbstStbMember it has no
 * id_section.
 */
using System.Xml.Serialization;
namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
    public class AbstStbModelSec : AbstStbModel {
        public AbstStbModelSec() {
            Id = 0;
            // An empty name still serializes as name="", while null would drop the attribute.
            Name = "";
        }

		[XmlAttribute("id")]
        public int Id { get; set; }
		[XmlAttribute("name")]
        public string Name { get; set; }
    }
}
