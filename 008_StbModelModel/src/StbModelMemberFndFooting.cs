/*
 * Describes a footing placed at one node: rotation, X and Y offsets, bottom level and extra
 * thicknesses in X, Y, top and bottom, all as XML attributes. Every value is a plain number, so
 * each attribute is written, zeros included.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbModelMemberFndFooting : StbModelMemberFnd
    {

        /// <summary>
        /// Only NodeId and Rotate are set here; the other doubles rely on their default of zero,
        /// which gives the same result.
        /// </summary>
        public StbModelMemberFndFooting()
        {
            NodeId = 0;
            Rotate = 0;
        }

        #region XMLPropertyObject
        [XmlAttribute("idNode")]
        public int NodeId
        {
            get;
            set;
        }

        [XmlAttribute("rotate")]
        public double Rotate
        {
            get;
            set;
        }

        [XmlAttribute("offset_X")]
        public double OffsetX
        {
            get;
            set;
        }

        [XmlAttribute("offset_Y")]
        public double OffsetY
        {
            get;
            set;
        }

        [XmlAttribute("level_bottom")]
        public double BottomLevel
        {
            get;
            set;
        }
        
        [XmlAttribute("thickness_ex_start_X")]
        public double StartThickX
        {
            get;
            set;
        }
        [XmlAttribute("thickness_ex_end_X")]
        public double EndThickX
        {
            get;
            set;
        }

        [XmlAttribute("thickness_ex_start_Y")]
        public double StartThickY
        {
            get;
            set;
        }
        [XmlAttribute("thickness_ex_end_Y")]
        public double EndThickY
        {
            get;
            set;
        }

        [XmlAttribute("thickness_ex_top")]
        public double TopThick
        {
            get;
            set;
        }
        [XmlAttribute("thickness_ex_bottom")]
        public double BottomThick
        {
            get;
            set;
        }

        #endregion

    }
}
