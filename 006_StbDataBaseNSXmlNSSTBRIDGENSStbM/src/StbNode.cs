/*
 * Maps a node to XML attributes: id, coordinates, node kind and an optional member id. The member
 * id is kept as an int but bound through a string wrapper, so a zero id is left out of the XML.
 */
using System.Xml.Serialization;
namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
	public class StbNode : AbstStbModel {

		/// <summary>
		/// NodeKind is not set, so a new node starts at ON_BEAM, value 0; MemberId also starts at
		/// 0.
		/// </summary>
		public StbNode() {
			Id = 0;
			X = 0;
			Y = 0;
			Z = 0;
		}

        /// <summary>
        /// 0：梁、１：通，２：片持ち梁、３：床版、４：柱、5：その他の場合
        /// </summary>
        public enum EnumKindNode {
            /// <summary>
            /// メンバの始点・終点位置
            /// </summary>
            ON_BEAM=0,

            /// <summary> 通り芯上に支点等を設定する場合 </summary>
            ON_GRID=1,

            /// <summary> 片持ち梁の立ち上がり位置 </summary>
            ON_CANTI=2,

            /// <summary> 床版の隅部等の柱・壁等と関連しない設計用の節点位置 </summary>
            ON_SLAB=3,

            /// <summary> 柱の脚部及び天端位置のみ </summary>
            ON_COLUMN=4,

            /// <summary> 床版のドリフト柱上部の接続する位置 </summary>
            OTHER=5
        }

        [XmlAttribute("id")]
        public int Id { get; set; }
        [XmlAttribute("x")]
        public double X { get; set; }
        [XmlAttribute("y")]
        public double Y { get; set; }
        [XmlAttribute("z")]
        public double Z { get; set; }
		/// <summary>
		/// kind is written by member name, such as ON_COLUMN, not by its number.
		/// </summary>
		[XmlAttribute("kind")]
		public EnumKindNode NodeKind { get; set; }
        [XmlAttribute("id_member")]
        public string MemberIdString {
            get {
                string rtnStr = null;
                if (MemberId != 0) {
                    rtnStr = MemberId.ToString();
                }
                return rtnStr;
            }
            set {
                // A null value leaves MemberId as it was. Text that int.TryParse rejects gives 0,
                // so "12" yields 12 while "abc" yields 0, which is then written as an omitted
                // attribute.
                if (value != null) {
                    int tmp = 0; int.TryParse(value,out tmp);
                    MemberId =tmp;
                }
            }
        }
        [XmlIgnore]
        public int MemberId { get; set; }
    }
}
