/*
 * Puts the XML attributes shared by bar entries (D text, count, strength text and length) on an
 * abstract base. StbLstBarOpen holds entries of any subclass.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public abstract class AbstStbInfBarOpen
    {

        [XmlAttribute("D")]
        public string BarD
        {
            get;
            set;
        }
        /// <summary>
        /// A missing count attribute leaves 0. D and strength stay null when absent.
        /// </summary>
        [XmlAttribute("count")] // 特記なし.
        public int Count
        {
            get;
            set;
        }
        [XmlAttribute("strength")]
        public string Strength
        {
            get;
            set;
        }
        [XmlAttribute("length")]
        public double Length
        {
            get;
            set;
        }
    }
    /// <summary>
    /// StbBarOpenのリスト
    /// </summary>
    public class StbLstBarOpen : List<AbstStbInfBarOpen>
    {
        #region　初期化(No176⇒ed 03/08)
        public StbLstBarOpen()
        {
        }

        #endregion
    }
}
