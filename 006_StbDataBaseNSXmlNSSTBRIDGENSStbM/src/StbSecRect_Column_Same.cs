/*
 * Bar counts for a rectangular column whose bars are the same along its height, each an XML
 * attribute layered on AbstStbInfBarColumn. They cover main bars along X and Y in two layers, a
 * second set of those four counts, a total main-bar count, axial bars, hoop pitch with X and Y
 * counts, and spacing-bar pitch with X and Y counts. StbSecRect_Column_Not_Same reuses all of them
 * and adds a position.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecRect_Column_Same : AbstStbInfBarColumn
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge長方形断面柱配筋情報(同一)
        /// </summary>
        /// <param name="strength">主筋強度</param>
        /// <param name="D">主筋径名称</param>
        /// <param name="countX">全周X方向主筋本数1段目</param>
        /// <param name="countY">全周Y方向主筋本数1段目　X０なら２段目が無い</param>
        /// <param name="countMain">全周主筋本数</param>
        /// <param name="countAxis">中子筋本数Y</param>
        /// <param name="pitchBand">帯付間隔</param>
        /// <param name="countBandX">帯筋たて筋本数</param>
        /// <param name="countBandY">帯筋横筋本数</param>
        /// <param name="pitchSpace">スペーサーピッチ</param>
        /// <param name="countSpaceX">スペーサ―糸本数X</param>
        /// <param name="countSpaceY">スペーサ―糸本数Y</param>

        [XmlAttribute("count_main_X_1st")]
        public int MainTop1stXCount { get; set; }
        [XmlAttribute("count_main_X_2nd")]
        public int MainTop2ndXCount { get; set; }
        [XmlAttribute("count_main_Y_1st")]
        public int MainTop1stYCount { get; set; }
        [XmlAttribute("count_main_Y_2nd")]
        public int MainTop2ndYCount { get; set; }
        /// <summary>
        /// The count_2nd_main_... attributes hold the same four X/Y layer counts for a second set
        /// of main bars, separate from the first set.
        /// </summary>
        [XmlAttribute("count_2nd_main_X_1st")]
        public int SubMainTop1stXCount { get; set; }
        [XmlAttribute("count_2nd_main_X_2nd")]
        public int SubMainTop2ndXCount { get; set; }
        [XmlAttribute("count_2nd_main_Y_1st")]
        public int SubMainTop1stYCount { get; set; }
        [XmlAttribute("count_2nd_main_Y_2nd")]
        public int SubMainTop2ndYCount { get; set; }
        /// <summary>
        /// MainTotalCount is read as its own attribute and is not computed from the per-side
        /// counts, so the two disagree whenever the file does.
        /// </summary>
        [XmlAttribute("count_main_total")]
        public int MainTotalCount { get; set; }
        [XmlAttribute("count_axial")]
        public int AxisCount { get; set; }
        [XmlAttribute("pitch_band")]
        public double BandPitch { get; set; }
        [XmlAttribute("count_band_dir_X")]
        public int BandCountX { get; set; }
        [XmlAttribute("count_band_dir_Y")]
        public int BandCountY { get; set; }
        [XmlAttribute("pitch_bar_spacing")]
        public double SpacePitch { get; set; }
        [XmlAttribute("count_bar_spacing_X")]
        public int SpaceCountX { get; set; }
        [XmlAttribute("count_bar_spacing_Y")]
        public int SpaceCountY { get; set; }

        #endregion
        #region Constructor
        /// <summary>
        /// These values apply when an attribute is absent. Counts not named here, such as the
        /// second layers and the spacing values, also start at zero because they are value types.
        /// </summary>
        public StbSecRect_Column_Same()
        {
            MainTop1stXCount = 0;
            MainTop1stYCount = 0;
            MainTotalCount = 0;
            BandPitch = 0.0;
            BandCountX = 0;
            BandCountY = 0;
        }
        #endregion
        #region Methods
        #endregion
    }
}
