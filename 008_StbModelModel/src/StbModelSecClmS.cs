/*
 * Models a steel column section: the base plate projection flag, the base type, a list of steel
 * parts and an optional standard base product. Both the flag and the base type are stored once and
 * offered twice, as an XML text attribute and as a typed property marked XmlIgnore for code, so
 * changing either form changes the other. The steel part list is created lazily and written as
 * repeated StbSecSteelColumn elements.
 */
using System;
using System.Xml.Serialization;

namespace StbModel.Model
{
    /// <summary>
    /// モデル情報 断面 柱(S)
    /// </summary>
    public class StbModelSecClmS : StbModelSecClm
    {

        #region 列挙型

			/// <summary>
			/// ベース仕様を表す列挙型
			/// </summary>
        public enum EnumBaseTypeClmS
        {
            /// <summary>設定なし</summary>
            NULL,
            /// <summary>露出型</summary>
            EXPOSE,
            /// <summary>埋込み型</summary>
            EMBEDDED,
            /// <summary>ラッピング型</summary>
            WRAP
        }
        #endregion

        #region メンバー変数
				/// <summary>明示的に出幅指定かどうかを保持するための変数</summary>
            private bool m_bDirection;
				/// <summary>鉄骨情報のリスト</summary>
            private StbLstSecSteelClm m_lstSteelClm;
        #endregion

        #region 構造関係
			/// <summary>
			/// 柱断面(S)の初期化処理
			/// </summary>
        public StbModelSecClmS()
        {
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// ベースプレートの出幅指定フラグ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("direction")]
        public string IsDirectionString { 
            get 
            {
                // The text comes from m_bDirection, which also backs the IsDirection
                // property; setting IsDirection changes the serialized attribute.
                string result = "true";
                // Only a false flag changes the text, so the attribute is always written, as
                // exactly "true" or "false".
                if (m_bDirection == false)
                {
                    result = "false";
                }
                return result; 
            }
            set 
            {
                // Case is ignored, so "TRUE" sets the flag; any other text, such as "1" or "yes",
                // clears it instead of raising an error.
                if (value.ToLower() == "true")
                {
                    m_bDirection = true;
                }
                else
                {
                    m_bDirection = false;
                }
            }
        }

        /// <summary>
        /// ベースプレートの出幅指定フラグ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsDirection { get { return m_bDirection; } set { m_bDirection = value; } }
        /// ベース仕様
        [System.Xml.Serialization.XmlAttribute("base_type")]
        public string _BaseType
        {
            get
            {
                string strEnum = "";
                // NULL, the enum default and so the value of a new section, gives an empty
                // attribute; other members are written by name, e.g. WRAP gives "WRAP".
                if (this.BaseType != EnumBaseTypeClmS.NULL)
                {
                    strEnum = this.BaseType.ToString();
                }
                return strEnum;
            }
            set
            {
                EnumBaseTypeClmS e = EnumBaseTypeClmS.NULL;
                // Matching is case-sensitive; numeric text such as "2" gives EMBEDDED, and unknown
                // text makes TryParse fail and leave NULL.
                Enum.TryParse(value, out e);
                this.BaseType = e;
            }
        }
        /// <summary>ベース仕様</summary>
        [XmlIgnore]
        public EnumBaseTypeClmS BaseType { get; set; }
        #endregion

        #region コピーまとめ
				/// <summary>
				/// 鉄骨:「柱S」
				/// </summary>
				[System.Xml.Serialization.XmlElement("StbSecSteelColumn")]
				public StbLstSecSteelClm Steel {
            get {
                // Never null after this; with no setter, the serializer adds parsed items to this
                // same list, and later reads return it.
                if (m_lstSteelClm == null) {
                    m_lstSteelClm = new StbLstSecSteelClm(); 
                }
                return m_lstSteelClm;
            }
        }
				/// <summary>
				/// 標準ベース製品:　標準ベース製品情報
				/// </summary>
				[System.Xml.Serialization.XmlElement("StbSecBaseProduct")]
				public StbInfBasePlateProduct Product{ get; set; }
					#endregion

    }

	/// <summary>
	/// 柱断面(S)の一覧
	/// </summary>
	public class StbLstModelSecClmS : System.Collections.Generic.List<StbModelSecClmS> { }
}
