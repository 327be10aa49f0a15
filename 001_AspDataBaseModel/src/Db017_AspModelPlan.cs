/*
 * Holds one two-dimensional element record: serial number, element ID and a pair of doubles.
 * onRead and onWrite move the four values in that order on one line, and onEquals decides sameness
 * by ID and data only.
 */
using System;
using System.Linq;

namespace AspDataBase.Model {
    /// <summary>
    /// 2次元 要素
    /// </summary>
    public partial class Db017_AspModelPlan : AspModelAbst {
        /// <summary>
        /// 通し番号
        /// </summary>
		public override int No { get; set; }
        /// <summary>
        /// 要素ID
        /// </summary>
		public int Id { get; set; }
        /// <summary>
        /// データ配列
        /// </summary>
		public double[] DataArray {
			// Created as two zeros on first access, so reading or writing a fresh instance needs
			// no setup.
			get {
				if(m_aryData == null) {
					m_aryData = new double[2];
				}
				return m_aryData;
			}
		}

        protected override bool onRead() {
            bool flg = true;

            //通し番号
			No = readInt();
			//要素ID
			Id = readInt();
			//データ配列
			DataArray[0] = readDouble();
			DataArray[1] = readDouble();

            return flg;
        }
        protected override bool onWrite() {
            bool flg = true;

            flg &= write(No);
            flg &= write(Id);
            flg &= write(DataArray[0]);
            flg &= write(DataArray[1]);
            writeLf();
            return flg;
        }
        /// <summary>
        /// No is not compared, so records with different serial numbers but the same Id and data
        /// match. SequenceEqual compares the doubles exactly, so 0.1 + 0.2 and 0.3 count as
        /// different.
        /// </summary>
        protected override bool onEquals(AspModelAbst model) {
            bool flg = false;
            Db017_AspModelPlan dbModel = model as Db017_AspModelPlan;

            if(dbModel == null) {
                return flg;
            }

            if(Id != dbModel.Id) {
                return flg;
            }

			if( DataArray.SequenceEqual(dbModel.DataArray) == false ) {
				return flg;
			}

            flg = true;
            return flg;
        }
	}
	/*-------------------------------------------フィールド変数-------------------------------------------*/
	partial class Db017_AspModelPlan : AspModelAbst {
		private double[] m_aryData;
	}
}
