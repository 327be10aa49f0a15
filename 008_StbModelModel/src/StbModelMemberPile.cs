/*
 * Describes one pile member as XML-mapped data: the node it belongs to, its structure kind (RC, S
 * or SRC), plan offsets of the member axis, the top level, and the overall, head and foot lengths.
 * Every property is an attribute, so an instance is filled by deserialization or by hand and
 * carries no logic of its own.
 */
namespace StbModel.Model
{
    /// <summary>
    /// モデル情報 部材(杭)
    /// </summary>
    public class StbModelMemberPile : StbModelMemberAbst
    {

        #region 列挙型

			/// <summary>
			/// 杭種別を表す列挙型
			/// </summary>
        public enum EnumKindStructurePile
        {
            /// <summary>鉄筋コンクリート</summary>
            RC,
            /// <summary>鉄骨</summary>
            S,
            /// <summary>鉄骨＋鉄筋コンクリート</summary>
            SRC
        }
        #endregion

        #region 構造関係

			/// <summary>
			/// 部材(杭)の初期化処理
			/// </summary>
        public StbModelMemberPile()
        {
					// NodeId starts at 0; the offsets, top level and lengths are left at the
					// double default of 0.
					NodeId = 0;
          // RC is the first enum member, so this matches the default; the serializer writes it as
          // the text "RC", and reading kind_structure needs one of the member names RC, S or SRC.
          StructureKind = EnumKindStructurePile.RC;
        }
        #endregion

        #region プロパティ
				/// <summary>
				/// 属節点id：杭の節点のid
				/// </summary>
				[System.Xml.Serialization.XmlAttribute("idNode")]
				public int NodeId { get; set; }

        /// <summary>
        /// 杭種別：杭の種別
        /// </summary>
				[System.Xml.Serialization.XmlAttribute("kind_structure")]
				public EnumKindStructurePile StructureKind { get; set; }

        /// <summary>
        /// X座標オフセット：部材芯の平面位置のオフセット
        /// </summary>
				[System.Xml.Serialization.XmlAttribute("offset_X")]
				public double OffsetX { get; set; }

        /// <summary>
        /// Y座標オフセット：部材芯の平面位置のオフセット
        /// </summary>
				[System.Xml.Serialization.XmlAttribute("offset_Y")]
				public double OffsetY { get; set; }

        /// <summary>
        /// 天端レベル：杭の基礎天端のレベル
        /// </summary>
				[System.Xml.Serialization.XmlAttribute("level_top")]
				public double TopLevel { get; set; }

        /// <summary>
        /// 長さ全体：杭の端部と端部との長さの全体
        /// </summary>
				[System.Xml.Serialization.XmlAttribute("length_all")]
				public double AllLength { get; set; }

        /// <summary>
        /// 長さ天端：天端部分の長さ
        /// </summary>
				[System.Xml.Serialization.XmlAttribute("length_head")]
				public double HeadLength { get; set; }

        /// <summary>
        /// 長さ根部：根部部分の長さ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("length_foot")]
        public double FootLength { get; set; }
        #endregion

    }
}
