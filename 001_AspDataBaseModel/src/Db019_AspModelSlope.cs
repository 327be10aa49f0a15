/*
 * Holds one entry of an automatic slope search: the slope section number it belongs to, its
 * position in the search order and the axis to search. onRead and onWrite move the three integers
 * in that order on one line. It uses the same XML root name, Slope, as Db018_AspModelSlope.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model {
    /// <summary>
    /// 断面力の勾配自動検索
    /// </summary>
    [Serializable]
    [XmlRoot("Slope")]
    public partial class Db019_AspModelSlope : AspModelAbst {
		/// <summary>
		/// 勾配区間番号 ( Db18_GYOBAAUTODEF のカウンタと対応 )
		/// </summary>
		public int SlopeNo {
			get {
				return m_nNumberSlope;
			}
			set {
				m_nNumberSlope = value;
			}
		}
        /// <summary>
        /// 検索通芯 順番
        /// </summary>
		public int Order {
			get {
				return m_nOrder;
			}
			set {
				m_nOrder = value;
			}
		}
        /// <summary>
        /// 検索対象通芯
        /// </summary>
		public int AxisNo {
			get {
				return m_nAxis;
			}
			set {
				m_nAxis = value;
			}
		}

        protected override bool onRead() {
            bool flg = true;

            //勾配区間番号 ( Db18_GYOBAAUTODEF のカウンタと対応 )
			SlopeNo = readInt();
			//検索通芯 順番
			Order = readInt();
			//検索対象通芯
			AxisNo = readInt();

            return flg;
        }
        protected override bool onWrite() {
            bool flg = true;

            flg &= write(SlopeNo);
            flg &= write(Order);
            flg &= write(AxisNo);
            writeLf();
            return flg;
        }
        /// <summary>
        /// SlopeNo is not compared; entries match when Order and AxisNo agree, even under different
        /// slope sections. For example, (SlopeNo 1, Order 2, AxisNo 5) and (3, 2, 5) are equal.
        /// </summary>
        protected override bool onEquals(AspModelAbst model) {
            bool flg = false;
            Db019_AspModelSlope dbModel = model as Db019_AspModelSlope;
            if(dbModel == null) {
                return flg;
            }

			if(Order != dbModel.Order) {
                    return flg;
                }
			if(AxisNo != dbModel.AxisNo) {
                    return flg;
                }
            flg = true;
            return flg;
        }
	}
	/*-------------------------------------------フィールド変数-------------------------------------------*/
	partial class Db019_AspModelSlope : AspModelAbst {
		private int m_nNumberSlope;
		private int m_nOrder;
		private int m_nAxis;
	}
}
