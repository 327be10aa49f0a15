/*
 * Top-level model whose XML elements hold the common data, the structure model, IFC data and an
 * extension list, along with a version attribute. MaxId is static and ignored by serialization, so
 * every instance shares it.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbExtensions;

namespace StbModel.Model
{
    [XmlType("ST_BRIDGE")]
    public class StbModelMngStBridge
    {
        #region Xml属性
        [XmlIgnore]
        public static int MaxId { get; set; }

        [XmlAttribute("version")]
        public string Version { get; set; }

        #endregion

        #region XML要素
        [XmlElement("StbCommon")]
        public StbModelCommon CommonModel { get; set; }

        [XmlElement("StbModel")]
        public StbModelMngStructure StructureMngModel { get; set; }

        [XmlElement("StbFromIfc")]
        public StbModelIfc IfcModel { get; set; }

        [XmlArray("StbExtensions")]
        [XmlArrayItem("StbExtension")]
        public List<StbExtension> ExtensionModel { get; set; }

        #endregion

        #region コンストラクタ
        public StbModelMngStBridge()
        {
            // Each construction resets the shared MaxId to 0, including construction of an
            // instance while XML is read.
            StbModelMngStBridge.MaxId = 0;
        }
        #endregion
    }
}
