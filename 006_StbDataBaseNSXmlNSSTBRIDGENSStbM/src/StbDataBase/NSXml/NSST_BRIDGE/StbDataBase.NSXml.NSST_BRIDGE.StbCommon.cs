/*
 * Project-level header: ID, project name, producing application, concrete strength, steel standard
 * code, and a list of bar diameter and grade pairs.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbCommon;

namespace StbDataBase.NSXml.NSST_BRIDGE
{
    /// <summary>
    /// 工事・建物情報
    /// </summary>
    public class StbCommon
    {
        /// <summary>
        /// Only these three start non-null. The strength, the code and the bar list stay null, so
        /// XmlSerializer leaves them out on write until they are set, and reading a file without
        /// them keeps them null.
        /// </summary>
        public StbCommon()
        {
            GlobalId    = "";
            ProjectName = "";
            AppName     = "";
        }
        /// <summary>
        /// ID
        /// </summary>
        [XmlAttribute("globalID")]
        public string GlobalId { get; set; }
        /// <summary>
        /// プロジェクト名
        /// </summary>
        [XmlAttribute("project_name")]
        public string ProjectName { get; set; }
        /// <summary>
        /// 出力元ソフト名称
        /// </summary>
        [XmlAttribute("app_name")]
        public string AppName { get; set; }
        /// <summary>
        /// 設計基準強度
        /// </summary>
        [XmlAttribute("concrete_strength")]
        public string ConcreteStrentgh { get; set; }
        /// <summary>
        /// 鉄筋規格
        /// </summary>
        [XmlAttribute("steel_standard_code")]
        public string StlStandardCode { get; set; }
        /// <summary>
        /// 鉄筋の強度
        /// </summary>
        [XmlArray("StbReinforcement_Strength_List")]
        [XmlArrayItem("StbReinforcement_Strength")]
        public List<StbReinforcement_Strength> BarStrengthList { get; set; }
    }
}
