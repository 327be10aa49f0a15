using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    ///<summary>
    ///共通情報
    /// <list type="bullet">
    ///   <listheader><description>属性名, 型, 備考</description></listheader>
    ///   <item><description>globalID ，string ，必須。ＩＤ</description></item>
    ///   <item><description>concrete_Strength ，string ，コンクリート強度（例：50N/mm2）</description></item>
    ///   <item><description>project_name ，string ，必須。プロジェクト名</description></item>
    ///   <item><description>app_name ，string ，必須。アプリケーション名</description></item>
    ///   <item><description>steel_standard_code ，string ，鉄筋規格コード。</description></item>
    ///   <item><description>StbReinforcement_Strength_List ，StbLstStrengthBar ，[0..1] 0，使用する鉄筋をリストアップ</description></item>
    /// </list>
    /// </summary>
    public class StbModelCommon
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbModelCommon()
        {
            // Empty strings instead of null, so XmlSerializer always writes these three
            // attributes; a null string attribute is left out of the output.
            GlobalId = "";
            ProjectName = "";
            AppName = "";
        }
        /// <summary>
        /// ＩＤ
        /// </summary>
        [XmlAttribute("globalID")]
        public string GlobalId { get; set; }
        /// <summary>
        /// プロジェクト名
        /// </summary>
        [XmlAttribute("project_name")]
        public string ProjectName { get; set; }
        /// <summary>
        /// アプリケーション名
        /// </summary>
        [XmlAttribute("app_name")]
        public string AppName { get; set; }

        /// <summary>
        /// No constructor default here, so the attribute is omitted on write until a value is set.
        /// </summary>
        [XmlAttribute("concrete_strength")]
        public string ConcreteStrentgh { get; set; }

        [XmlAttribute("steel_standard_code")]
        public string StlStandardCode { get; set; }

        /// <summary>
        /// XmlArray makes a wrapper element holding one StbReinforcement_Strength element per
        /// entry; a null list writes no wrapper at all.
        /// </summary>
        [XmlArray("StbReinforcement_Strength_List")]
        [XmlArrayItem("StbReinforcement_Strength", typeof(StbInfStrengthBar))]
        public StbLstStrengthBar BarStrengthList { get; set; }
    }

    /// <summary>
    /// 鉄筋強度格納用
    /// </summary>
    public class StbInfStrengthBar
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbInfStrengthBar()
        {
            // Both attributes start empty so a freshly built entry still writes D and SD.
            DiameterName = "";
            StrengthName = "";
        }
        /// <summary>
        /// 鉄筋径（D13、φ13など）
        /// </summary>
        [XmlAttribute("D")]
        public string DiameterName { get; set; }
        /// <summary>
        /// 鉄筋強度（SD295など）
        /// </summary>
        [XmlAttribute("SD")]
        public string StrengthName { get; set; }
    }

    /// <summary>
    /// 鉄筋強度格納用List
    /// </summary>
    public class StbLstStrengthBar : List<StbInfStrengthBar>
    {
        /// <summary>
        /// Parameterless constructor lets XmlSerializer create the list while reading the array.
        /// </summary>
        public StbLstStrengthBar() { }
    }
}
