/*
 * Holds bar data read from four XML attributes (D, count, strength, length), plus a plain list
 * type that gathers such entries.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace StbModel.Model
{
    public abstract class StbInfBarOpen
    {
        #region XML属性
        /// <summary>
        /// BarD and Strength keep the raw attribute text, and nothing here parses them.
        /// </summary>
        [XmlAttribute("D")]
        public string BarD { get; set; }

        [XmlAttribute("count")]
        public int Count { get; set; }

        [XmlAttribute("strength")]
        public string Strength { get; set; }

        [XmlAttribute("length")]
        public double Length { get; set; }

        #endregion
    }

    public class StbLstBarOpen : List<StbInfBarOpen>
    {
    }
}
