/*
 * Root of the document, tying together the common header, the analysis model, the IFC block and
 * the user extensions, plus a version attribute.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbExtensions;

namespace StbDataBase.NSXml
{
    /// <summary>
    /// Root
    /// </summary>
    [XmlType("ST_BRIDGE")]
    public class ST_BRIDGE
    {
        public ST_BRIDGE()
        {
            // MaxId is static, so this shared counter is set back to 0 each time any ST_BRIDGE is
            // constructed, including by XmlSerializer on read.
            MaxId = 0;
            // Extensions start as an empty list; the other children stay null until set.
            StbExtensions = new List<StbExtension>();
        }
        /// <summary>
        /// 最大番号
        /// </summary>
        [XmlIgnore]
        public static int MaxId { get; set; }
        /// <summary>
        /// バージョン
        /// </summary>
        [XmlAttribute("version")]
        public string Version { get; set; }
        /// <summary>
        /// 共通情報
        /// </summary>
        [XmlElement("StbCommon")]
        public NSST_BRIDGE.StbCommon Root_StbCommon { get; set; }
        /// <summary>
        /// 解析モデル情報
        /// </summary>
        [XmlElement("StbModel")]
        public NSST_BRIDGE.StbModel Root_StbModel { get; set; }
        /// <summary>
        /// IFC出力情報
        /// </summary>
        [XmlElement("StbFromIfc")]
        public NSST_BRIDGE.StbFromIfc Root_StbFromIfc { get; set; }
        /// <summary>
        /// ユーザー定義情報
        /// </summary>
        [XmlArray("StbExtensions")]
        [XmlArrayItem("StbExtension")]
        public List<StbExtension> StbExtensions { get; set; }
    }
}
