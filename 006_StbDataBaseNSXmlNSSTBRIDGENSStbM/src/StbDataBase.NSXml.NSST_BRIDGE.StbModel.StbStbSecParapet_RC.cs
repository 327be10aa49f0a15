using System;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// パラペットの配筋（構造）
    /// </summary>
    public class StbSecParapet_RC
    {
        /// <summary>
        /// An unset Kind_Form keeps L, the first member.
        /// </summary>
        [XmlAttribute("kind_form")]
        public EnumKindForm Kind_Form { get; set; }

        public enum EnumKindForm
        {
            /// <summary>
            /// L形
            /// </summary>
            L,
            /// <summary>
            /// T形
            /// </summary>
            T,
            /// <summary>
            /// I形
            /// </summary>
            I
        }

        /// <summary>
        /// The bool is carried through this string so the attribute text is the .NET form True or
        /// False rather than the schema's true or false.
        /// </summary>
        [XmlAttribute("isTip_line")]
        public string isTip_lineString
        {
            get
            {
                // Convert.ToString on a bool always yields True or False with a capital letter.
                return Convert.ToString(isTip_line);
            }
            set
            {
                // Accepts 1 or 0, or true or false in any case, with surrounding spaces allowed;
                // any other text throws FormatException while reading, and a null value gives false.
                string text = value == null ? null : value.Trim();
                isTip_line = text == "1" || (text != "0" && Convert.ToBoolean(text));
            }
        }
        /// <summary>
        /// 先端筋の有無 true:あり、false:なし
        /// </summary>
        [XmlIgnore]
        public bool isTip_line { get; set; }

        /// <summary>
        /// An unset double attribute is still written as 0.
        /// </summary>
        [XmlAttribute("depth_T")]
        public double Depth_T { get; set; }

        /// <summary>
        /// パラペットの高さ
        /// </summary>
        [XmlAttribute("depth_H")]
        public double Depth_H { get; set; }

        /// <summary>
        /// パラペットの先端厚さ
        /// </summary>
        [XmlAttribute("depth_T1")]
        public double Depth_T1 { get; set; }

        /// <summary>
        /// パラペットの先端高さ
        /// </summary>
        [XmlAttribute("depth_H1")]
        public double Depth_H1 { get; set; }

        /// <summary>
        /// パラペットの始端高さ
        /// </summary>
        [XmlAttribute("depth_H2")]
        public double Depth_H2 { get; set; }

        /// <summary>
        /// パラペットの終端高さ
        /// </summary>
        [XmlAttribute("depth_H3")]
        public double Depth_H3 { get; set; }

        /// <summary>
        /// コンクリートの設計基準強度
        /// </summary>
        [XmlAttribute("strength_concrete")]
        public string Strength_Concrete { get; set; }

        /// <summary>
        /// かぶり厚さ（表面）
        /// </summary>
        [XmlAttribute("depth_cover_outside")]
        public double Depth_Cover_Outside { get; set; }

        /// <summary>
        /// かぶり厚さ（裏面）
        /// </summary>
        [XmlAttribute("depth_cover_inside")]
        public double Depth_Cover_Inside { get; set; }

        /// <summary>
        /// One list holds every bar rule kind; each item's runtime type picks its element name, so
        /// only the five listed types can be written.
        /// </summary>
        private StbLstBar _lstBar;
        /// <summary>
        /// 配筋ルールリスト
        /// </summary>
        [XmlArray("StbSecBar_Arrangement")]
        [XmlArrayItem("StbSecSingle",typeof(StbSecSingle))]
        [XmlArrayItem("StbSecZigzag", typeof(StbSecZigzag))]
        [XmlArrayItem("StbSecDouble_Net", typeof(StbSecDouble_Net))]
        [XmlArrayItem("StbSecParapetTip", typeof(StbSecParapetTip))]
        [XmlArrayItem("StbSecParapetEdge", typeof(StbSecParapetEdge))]
        public StbLstBar BarArrangement
        {
            // Get-only, so XmlSerializer fills this list in place; it must not return null.
            get
            {
                if (_lstBar == null)
                {
                    _lstBar = new StbLstBar();
                }
                return _lstBar;
            }
        }
    }
}
