/*
 * Describes the steel part of an SRC column section: a position, a built-up shape kind and up to
 * five shape detail elements. It does not derive from StbSecSteelBase, so it has no shape or
 * strength attributes. The shape objects default to null, and XmlSerializer writes only the ones
 * that are set.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    [XmlType(TypeName="StbSecSteelColumn_SRC")]
    public class StbSecSteelClmSRC
    {
        #region EnumType
        public enum EnumPosClmSRCSteel
        {
            ALL = 0,
            BOTTOM = 1,
            CENTER = 2,
            TOP = 3
        }
        /// <summary>
        /// Defaults to H. BuildUpShape and the five shape properties are set independently; the
        /// class keeps no link between them.
        /// </summary>
        public enum EnumShape
        {
            H = 0,
            BOX = 1,
            PIPE = 2,
            CROSS = 3,
            T = 4
        }


        #endregion

        public StbSecSteelClmSRC()
        {
            Position = EnumPosClmSRCSteel.ALL;
            BuildUpShape = EnumShape.H;
        }

        #region XMLPropertyObject

        [XmlAttribute("pos")]
        public EnumPosClmSRCSteel Position
        {
             get;
             set;
        }

        [XmlAttribute("build_up_shape")]
        public EnumShape BuildUpShape
        {
            get;
            set;
        }

        /// <summary>
        /// Each shape element is optional, and a null value produces no element.
        /// </summary>
        [XmlElement("StbSecColumn_SRC_ShapeH")]
        public StbSecSteelClmSRCFigH ShapeH
        {
            get;
            set;
        }

        [XmlElement("StbSecColumn_SRC_ShapeBox")]
        public StbSecSteelClmSRCFigBox ShapeBox
        {
            get;
            set;
        }

        [XmlElement("StbSecColumn_SRC_ShapePipe")]
        public StbSecSteelClmSRCFigPipe ShapePipe
        {
            get;
            set;
        }

        [XmlElement("StbSecColumn_SRC_ShapeCross")]
        public StbSecSteelClmSRCFigCross ShapeCross
        {
            get;
            set;
        }

        [XmlElement("StbSecColumn_SRC_ShapeT")]
        public StbSecSteelClmSRCFigT ShapeT
        {
            get;
            set;
        }

        #endregion
    }
}
