/*
 * Holds the id, name and id_section attributes that the member types here (columns, girders, piles
 * and footings) inherit for XML serialization.
 */
using System.Xml.Serialization;
namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
    public class AbstStbMember : AbstStbModel {
        public AbstStbMember() {
            Id = 0;
            // Name starts as an empty string, not null, so a new member writes name="" instead of
            // leaving the attribute out.
            Name = "";
            SectionId = 0;
        }

		[XmlAttribute("id")]
        public int Id { get; set; }
		[XmlAttribute("name")]
        public string Name { get; set; }
		[XmlAttribute("id_section")]
        public int SectionId { get; set; }
    }
}
