/*
 * Holds one StbSlabFrameBeam element: a position value, a beam id, a far type and a slab pattern
 * id, each stored as an XML attribute.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    [XmlType(TypeName = "StbSlabFrameBeam")]
    public class StbInfSlabFrameBeam
    {
        #region EnumType
        /// <summary>
        /// XmlSerializer writes these member names as the far_type text, so renaming a member
        /// changes the XML that is read and written.
        /// </summary>
        public enum EnumFarType
        {
            SLAB = 0,
            PATTERN = 1,
            VOID = 2
        }
        #endregion

        public StbInfSlabFrameBeam()
        {
        }

        #region XMLPropertyObject
        [XmlAttribute("pos")]
        public double Distance
        {
            get;
            set;
        }

        [XmlAttribute("id_beam")]
        public int BeamId
        {
            get;
            set;
        }

        [XmlAttribute("far_type")]
        public StbInfSlabFrameBeam.EnumFarType TypeFar
        {
            get;
            set;
        }

        [XmlAttribute("id_slab_pattern")]
        public int SlabPetternId
        {
            get;
            set;
        }
        #endregion
    }
}
