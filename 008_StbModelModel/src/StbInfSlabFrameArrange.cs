/*
 * Maps one StbSlabFrameArrange XML element to two integer attributes, a node id and a pattern id,
 * which XmlSerializer reads and writes.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    [XmlType(TypeName = "StbSlabFrameArrange")]
    public class StbInfSlabFrameArrange
    {
        #region XMLPropertyObject

        [XmlAttribute("idNode")]
        public int NodeId
        {
            get;
            set;
        }

        [XmlAttribute("id_pattern")]
        public int PatternId
        {
            get;
            set;
        }

        #endregion

    }
}
