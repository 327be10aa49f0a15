/*
 * Models a concrete-filled steel tube column section: concrete strength, base plate options and a
 * list of steel parts, plus an optional standard base product. The base type is held as an enum
 * for code and mirrored through the _BaseType string for XML. ConcreteStrength carries no XML
 * attribute marker, so the serializer writes it as a child element named after the property rather
 * than as an attribute.
 */
using System;
using System.Xml.Serialization;

namespace StbModel.Model
{
    /// <summary>
    /// モデル情報 断面 柱(CFT)
    /// </summary>
    public class StbModelSecClmCFT : StbModelSecClm
    {

        #region 列挙型

			/// <summary>
			/// ベースの仕様を表す列挙型
			/// </summary>
        public enum EnumBaseTypeClmCFT
        {
            /// <summary>設定なし</summary>
            NULL,
            /// <summary>非埋め込み</summary>
            UNEMBEDDED,
            /// <summary>埋め込み</summary>
            EMBEDDED
        }

        #endregion

        #region メンバー変数
				/// <summary>鉄骨情報のリスト</summary>
            private StbLstSecSteelClmCFT m_lstSecSteelClm;
        #endregion

        #region 構造関係
			/// <summary>
			/// 柱断面(CFT)の初期化処理
			/// </summary>
        public StbModelSecClmCFT()
        {
        }
        #endregion

        #region プロパティ
				/// <summary>
				/// コンクリート強度：コンクリートの強度
				/// </summary>
				public string ConcreteStrength { get; set; }
        /// <summary>
        /// ベースのタイプ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("base_type")]
        public string _BaseType
        {
            get
            {
                string strEnum = "";
                // NULL means not set and yields an empty string; any other member is written by
                // name, e.g. EMBEDDED gives "EMBEDDED".
                if (this.BaseType != EnumBaseTypeClmCFT.NULL)
                {
                    strEnum = this.BaseType.ToString();
                }
                return strEnum;
            }
            set
            {
                EnumBaseTypeClmCFT e = EnumBaseTypeClmCFT.NULL;
                // Parsing is case-sensitive and does not throw: "UNEMBEDDED" gives UNEMBEDDED,
                // numeric text such as "2" gives EMBEDDED, and unknown text makes TryParse return
                // false and leave the enum default NULL.
                Enum.TryParse(value, out e);
                this.BaseType = e;
            }
        }
        /// <summary>ベースのタイプ</summary>
        [XmlIgnore]
        public EnumBaseTypeClmCFT BaseType { get; set; }
        /// <summary>
        /// ベースプレートの出幅指定フラグ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("direction")]
        public bool IsDirection { get; set; }
        /// <summary>
        /// ベースプレートの埋め込み長さ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("embedded_length")]
        public int EmbeddedLength { get; set; }
        #endregion

        #region コピーまとめ

				/// <summary>
				/// 鉄骨:「柱CFT」鉄骨情報のリスト
				/// </summary>
				[System.Xml.Serialization.XmlElement("StbSecSteelColumn_CFT")]
				public StbLstSecSteelClmCFT Steel {
            get {
                // Created on first read so it is never null; the serializer, finding no setter,
                // adds parsed StbSecSteelColumn_CFT items to this list.
                if (m_lstSecSteelClm == null) {
                    m_lstSecSteelClm = new StbLstSecSteelClmCFT(); 
                }
                return m_lstSecSteelClm;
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
	/// 柱CFT断面の一覧
	/// </summary>
	public class StbLstModelSecClmCFT : System.Collections.Generic.List<StbModelSecClmCFT> { }
}
