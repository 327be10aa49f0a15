/*
 * Holds a CFT column section for XML serialization, adding concrete strength, base type,
 * direction, embedded length, a steel list and a base product to the shared column fields. Base
 * type and direction are kept as typed values and reach the XML only through string wrapper
 * properties that convert on each get and set. The steel list is created on first access. A list
 * type collects these sections.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// CFT柱の断面数値オブジェクト
    /// </summary>
    public class StbSecColumn_CFT : AbstSetSecColumn
    {
		private StbLstSecSteelClmCFT m_lstSecSteelClm;

		#region enum EnumBaseTypeClmCFT
		/// <summary>
		/// NULL is 0, so a new object starts with it and base_type stays out of the XML until
		/// another value is set.
		/// </summary>
		public enum EnumBaseTypeClmCFT
		{
			NULL,
			UNEMBEDDED,
			EMBEDDED,
		}
		#endregion

		#region XmlAttribute

        /// <summary>
        /// [XmlAttribute] コンクリート施工強度
        /// </summary>
        [XmlAttribute("strength_concrete")]
        public string ConcreteStrength { get; set; }
        
        /// <summary>
        /// [XmlAttribute] 基礎部施工タイプ
        /// </summary>
        [XmlAttribute("base_type")]
        public string _BaseType
        {
            get
            {
                // NULL gives null, so base_type is left out, and other members are written by
                // their names, e.g. "EMBEDDED".
                string rtStr;
                if (this.BaseType == EnumBaseTypeClmCFT.NULL)
                {
                    rtStr = null;
                }
                else
                {
                    rtStr = BaseType.ToString();
                }
                return rtStr;
            }

            set
            {
                EnumBaseTypeClmCFT et = EnumBaseTypeClmCFT.NULL;
                // TryParse is case sensitive and sets et to 0, NULL, on failure: "EMBEDDED" gives
                // EMBEDDED, while "embedded", null or an unknown name gives NULL.
                Enum.TryParse<EnumBaseTypeClmCFT>(value, out et);
                this.BaseType = et;
            }
        }

        /// <summary>
        /// 基礎部施工タイプ
        /// </summary>
        [XmlIgnore]
        public EnumBaseTypeClmCFT BaseType { get; set; }
        
        /// <summary>
        /// [XmlAttribute] H形鋼の配置方向　true("X"):強軸回りに材料強度と座屈長さを適用、false("Y"):弱軸回りに材料強度と座屈長さを適用
        /// </summary>
        [XmlAttribute("direction")]
        public string directionString
        {
            get
            {
                // Writes "True" or "False"; reading accepts either case, turns null into false and
                // throws FormatException for any other text.
                return Convert.ToString(direction);
            }
            set
            {
                direction = Convert.ToBoolean(value);
            }
        }
        [XmlIgnore]
        public bool direction { get; set; }

        /// <summary>
        /// [XmlAttribute] 根巻き部分の長さ
        /// </summary>
        [XmlAttribute("embedded_length")]
        public int EmbeddedLength { get; set; }
        #endregion
        
        #region XmlElement

        /// <summary>
        /// [XmlElement] CFT部材の鉄骨断面
        /// </summary>
        [XmlElement("StbSecSteelColumn_CFT")]
        public StbLstSecSteelClmCFT Steel
        {
			get {
				// Created on first read so the serializer and callers always get a list to fill.
				if ( m_lstSecSteelClm == null ) {
					m_lstSecSteelClm = new StbLstSecSteelClmCFT();
				}
                return m_lstSecSteelClm;
            }
        }
        
        /// <summary>
        /// [XmlElement] 柱部材を構成する通し材
        /// </summary>
        [XmlElement("StbSecBaseProduct")]
        public StbSecBaseProduct Product { get; set; }
        #endregion
    }

    #region StbModelSecColumn_CFT
    /// <summary>
    /// CFT部材の断面数値オブジェクト
    /// </summary>
    public class StbLstModelSecClmCFT : List< StbSecColumn_CFT > { }
    #endregion
}
