/*
 * Base for member types, holding id, name and section id as attributes. The constructor sets Name
 * to empty rather than null, so a new member writes an empty name attribute unless it is changed.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbModelMemberAbst : StbModelAbst
    {
        #region XMLPropertyObject
        [XmlAttribute("id")]
        public int Id
        {
            get;
            set;
        }

        [XmlAttribute("name")]
        public string Name
        {
            get;
            set;
        }

        [XmlAttribute("id_section")]
        public int SectionId
        {
            get;
            set;
        }
        #endregion

        public StbModelMemberAbst()
        {
            Id = 0;
            Name = "";
            SectionId = 0;
        }
    }
}
