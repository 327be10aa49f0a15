/*
 * Base class for bar records that carry a steel strength, a diameter name and a pitch as XML
 * attributes. Each derived type adds its own "pos" enum, and lists such as StbLstBar hold the
 * records through this type.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// ST-Bridge「筋情報」下の各断面共通の抽象クラス
    /// </summary>
    public abstract class AbstStbInfBar
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge筋断面情報　鉄筋の強度
        /// </summary>
        [XmlAttribute("strength")]
        public string BarStrength { get; set; }

        /// <summary>
        /// ST-Bridge筋断面情報　鉄筋径名称
        /// </summary>
        [XmlAttribute("D")]
        public string BarD { get; set; }

        /// <summary>
        /// ST-Bridge筋断面情報　筋間隔
        /// </summary>
        [XmlAttribute("pitch")]
        public double BarPitch { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// These defaults apply when an attribute is absent on read: BarD is empty, BarPitch is
        /// zero, and BarStrength stays null.
        /// </summary>
        public AbstStbInfBar()
        {
            BarD = "";
            BarPitch = 0.0;
        }
        #endregion
        #region Methods
        #endregion
    }
}
