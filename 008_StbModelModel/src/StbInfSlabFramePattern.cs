/*
 * Describes one slab frame pattern: id, direction, direction type, near type and slab pattern id
 * as attributes, plus its beams as repeated StbSlabFrameBeam child elements. The beam list is
 * created on first read, so callers and the serializer both fill it through the getter.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    [XmlType(TypeName="StbSlabFramePattern")]
    public class StbInfSlabFramePattern
    {
        #region EnumType
        public enum EnumDirection
        {
                X = 0,
                Y = 1
        }
        public enum EnumDirectionType
        {
             PARALLEL_L =0,
             PARALLEL_R = 1,
             VERTICAL_S = 2,
             VERTICAL_E = 3
        }
        public enum EnumTypeNear
        {
            SLAB = 0,
            PATTERN = 1,
            VOID = 2
        }
        #endregion

        /// <summary>
        /// Stays null until BeamSlabFrame is first read, so read the list only through that
        /// property.
        /// </summary>
        private StbLstInfSlabFrameBeam m_lstSlabFrameBeam = null;

        public StbInfSlabFramePattern() { }

        /// <summary>
        /// XmlElement on a list writes each beam as a direct StbSlabFrameBeam child with no wrapper
        /// element. There is no setter, so XmlSerializer adds the parsed beams to the list this
        /// getter returns.
        /// </summary>
        [XmlElement("StbSlabFrameBeam")]
        public StbLstInfSlabFrameBeam BeamSlabFrame
        {
            get 
            {
                if (m_lstSlabFrameBeam == null)
                {
                    m_lstSlabFrameBeam = new StbLstInfSlabFrameBeam();
                }
                return m_lstSlabFrameBeam;
            }
        }

        #region XMLPropertyObject

        [XmlAttribute("id")]
        public int Id
        {
            get;
            set;
        }
        
        [XmlAttribute("direction")]
        public StbInfSlabFramePattern.EnumDirection Direction
        {
            get;
            set;
        }

        [XmlAttribute("direction_type")]
        public StbInfSlabFramePattern.EnumDirectionType DirectionType
        {
            get;
            set;
        }

        [XmlAttribute("near_type")]
        public StbInfSlabFramePattern.EnumTypeNear NearType
        {
            get;
            set;
        }

        [XmlAttribute("id_slab_pattern")]
        public int SlabPetternID
        {
            get;
            set;
        }
        #endregion

    }
}
