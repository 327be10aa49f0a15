/*
 * Continuous footing section with a width B, depths at base and tip, and a free-text "type".
 */
using System;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbSecContinuous
    {
        #region Attributes
        /// <summary>
        /// 連続基礎断面
        /// </summary>
        [XmlAttribute("B")]
        public double Width { get; set; }
        [XmlAttribute("depth_base")]
        public double BaseDepth { get; set; }
        [XmlAttribute("depth_tip")]
        public double TipDepth { get; set; }
        [XmlAttribute("type")]
        public string Type { get; set; }
        #endregion
        #region Constructor
        public StbSecContinuous()
        {
            Width = 0.0;
            BaseDepth = 0.0;
            TipDepth = 0.0;
            // Type starts as null rather than empty, so XmlSerializer writes no "type" attribute
            // unless one was read or set.
            Type = null;
        }
        #endregion
        #region Methods
        #endregion
    }
}
