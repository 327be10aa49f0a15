using System;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// S柱の断面数値オブジェクト
    /// </summary>
    public class StbSecColumn_S : AbstSetSecColumn
    {
		/// <summary>
		/// Created lazily by Steel.
		/// </summary>
		private StbLstSecSteelClm m_lstSteelClm;

		#region enum EnumBaseTypeClmS
		/// <summary>
		/// NULL is the value 0 and is not written.
		/// </summary>
		public enum EnumBaseTypeClmS
		{
			NULL,
			EXPOSE,
			EMBEDDED,
			WRAP,
		}
		#endregion
				
		#region XmlAttribute
        /// <summary>
        /// [XmlAttribute] H形鋼の配置方向　true("X"):強軸回りに材料強度と座屈長さを適用、false("Y"):弱軸回りに材料強度と座屈長さを適用
        /// </summary>
        [XmlAttribute("direction")]
        public string directionString
        {
            get
            {
                // Gives "True" or "False".
                return Convert.ToString(direction);
            }
            set
            {
                // Only "true" or "false" in any case is accepted, and null gives false. Any other
                // value throws FormatException.
                direction = Convert.ToBoolean(value);
            }
        }
        [XmlIgnore]
        public bool direction { get; set; }

        /// <summary>
        /// [XmlAttribute] 基礎部施工タイプ
        /// </summary>
        [XmlAttribute("base_type")]
        public string _BaseType
        {
            get
            {
                // NULL gives null, so the attribute is omitted.
                string rtStr;
                if (this.BaseType == EnumBaseTypeClmS.NULL)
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
                // A failed parse leaves the value 0, NULL.
                EnumBaseTypeClmS et = EnumBaseTypeClmS.NULL;
                Enum.TryParse<EnumBaseTypeClmS>(value, out et);
                this.BaseType = et;
            }
        }

        /// <summary>
        /// 基礎部施工タイプ
        /// </summary>
        [XmlIgnore]
        public EnumBaseTypeClmS BaseType { get; set; }
        
        /// <summary>
        /// [XmlAttribute] 上部接合部ID
        /// </summary>
        [XmlAttribute("joint_id_top")]
        public int Joint_Id_Top { get; set; }
        
        /// <summary>
        /// [XmlAttribute] 下部接合部ID
        /// </summary>
        [XmlAttribute("joint_id_bottom")]
        public int Joint_Id_Bottom { get; set; }
        #endregion
        
        #region XmlElement
        /// <summary>
        /// [XmlElement] スチール断面
        /// </summary>
        [XmlElement("StbSecSteelColumn")]
        public StbLstSecSteelClm Steel
        {
			get {
				// The getter must not return null, because deserialization adds the steel items to
				// this instance.
				if ( m_lstSteelClm == null ) {
					m_lstSteelClm = new StbLstSecSteelClm();
				}
				return m_lstSteelClm;
            }
        }

        /// <summary>
        /// [XmlElement] 柱部材を構成する通し材
        /// </summary>
        [XmlElement("StbSecBaseProduct")]
        public StbSecBaseProduct Product { get; set; }
        #endregion
    }
}
