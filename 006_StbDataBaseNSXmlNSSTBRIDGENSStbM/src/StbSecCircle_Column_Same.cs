/*
 * Bar counts for a circular column whose bars are the same along its height, layered on
 * AbstStbInfBarColumn. The XML attributes give main bars, axial bars, hoop pitch and count, and
 * spacing-bar pitch with X and Y counts. StbSecCircle_Column_Not_Same reuses all of these and adds
 * a position.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecCircle_Column_Same : AbstStbInfBarColumn
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge円形断面　柱筋情報(同一)
        /// </summary>
        /// <param name="strength">主筋強度</param>
        /// <param name="D">主筋径名称</param>
        /// <param name="countMain">全周主筋本数1段目</param>
        /// <param name="countAxis">中子筋本数Y</param>
        /// <param name="pitchBand">帯付間隔</param>
        /// <param name="countBand">帯筋たて筋本数</param>
        /// <param name="pitchSpace">スペーサーピッチ</param>
        /// <param name="countSpaceX">スペーサ―糸本数X</param>
        /// <param name="countSpaceY">スペーサ―糸本数Y</param>

        [XmlAttribute("count_main")]
        public int MainCount { get; set; }
        [XmlAttribute("count_axial")]
        public int AxisCount { get; set; }
        [XmlAttribute("pitch_band")]
        public double BandPitch { get; set; }
        [XmlAttribute("count_band")]
        public int BandCount { get; set; }
        [XmlAttribute("pitch_bar_spacing")]
        public double SpacePitch { get; set; }
        [XmlAttribute("count_bar_spacing_X")]
        public int SpaceCountX { get; set; }
        [XmlAttribute("count_bar_spacing_Y")]
        public int SpaceCountY { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// These values apply when the attribute is absent. Properties not set here, such as
        /// AxisCount, SpacePitch and the spacing counts, also start at zero because they are value
        /// types.
        /// </summary>
        public StbSecCircle_Column_Same()
        {
            MainCount = 0;
            BandCount = 0;
            BandPitch = 0.0;
        }
        #endregion
        #region Methods
        #endregion
    }

}
