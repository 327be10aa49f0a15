/*
 * Maps a strip foundation member onto XML attributes: start and end node ids, structure kind,
 * level, offset and two extension lengths. The constructor fills defaults, and each stays in place
 * for any attribute the XML lacks.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbModelMemberFndStrip : StbModelMemberFnd
    {
        #region XML属性
        /// <summary>
        /// RC is the only member, so it is the only text kind_structure can hold.
        /// </summary>
        public enum EnumKindStructureFootingSt
        {
            RC
        }

        [XmlAttribute("idNode_start")]
        public int StartNodeId { get; set; }

        [XmlAttribute("idNode_end")]
        public int EndNodeId { get; set; }

        [XmlAttribute("kind_structure")]
        public EnumKindStructureFootingSt StructureKind { get; set; }

        [XmlAttribute("level")]
        public double Level { get; set; }

        [XmlAttribute("offset")]
        public double Offset { get; set; }

        [XmlAttribute("length_ex_start")]
        public double StartLength { get; set; }

        [XmlAttribute("length_ex_end")]
        public double EndLength { get; set; }

        #endregion

        public StbModelMemberFndStrip()
        {
            // Node ids start at 0 until idNode_start and idNode_end are read or assigned.
            this.StartNodeId    = 0;
            this.EndNodeId      = 0;
            this.StructureKind  = StbModelMemberFndStrip.EnumKindStructureFootingSt.RC;
        }
    }
}
