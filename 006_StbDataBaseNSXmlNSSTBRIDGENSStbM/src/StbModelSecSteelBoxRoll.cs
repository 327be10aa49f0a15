/*
 * A steel box section described by a type code, a width, a height, a wall thickness and a corner
 * radius, all read from XML attributes. These sit alongside the name inherited from
 * AbstStbSecSteel.
 */
using System;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbModelSecSteelBoxRoll : AbstStbSecSteel
    {
        #region Attributes
        /// <summary>
        /// ST-Bridge鋼材断面　箱形　溶接組み立て　一様厚肉箱形・一様厚肉シームレス箱形・ロール成形箱形
        /// </summary>
        /// <param name="B">寸法B</param>
        /// <param name="H">寸法H</param>
        /// <param name="t">肉厚</param>
        /// <param name="R">コーナーR</param>

        public enum EnumTypeRollBox
        {
            BCP,
            BCR,
            STKR,
            ELSE
        }
        /// <summary>
        /// The "type" text must match an enum member name exactly, or XmlSerializer throws on read.
        /// Without the attribute, Type stays at BCP, the enum's first (zero) member.
        /// </summary>
        [XmlAttribute("type")]
        public EnumTypeRollBox Type { get; set; }
        [XmlAttribute("B")]
        public double Width { get; set; }
        [XmlAttribute("A")]
        public double Height { get; set; }
        [XmlAttribute("t")]
        public double Thick { get; set; }
        [XmlAttribute("R")]
        public double Radius { get; set; }
        #endregion
        #region Constructor
        public StbModelSecSteelBoxRoll()
        {

        }

        #endregion
        #region Methods
        #endregion
    }
}
