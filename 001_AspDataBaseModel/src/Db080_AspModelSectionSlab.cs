/*
 * Holds one floor slab section record of ten integers: number, a thickness pair, bar layout type,
 * a pair of bar section numbers, a cover pair and a haunch pair. onRead and onWrite move them in
 * that order on one line, with No negated on write when isApiRecord is set. onEquals compares all
 * ten values, No included. Each pair is a two-element array created with zeros on first access.
 */
using System;
using System.Linq;

namespace AspDataBase.Model {
    /// <summary>
    /// 床断面 鉄骨床、RC床の床断面
    /// </summary>
    public partial class Db080_AspModelSectionSlab : AspModelAbst {
		/// <summary>
		/// 鉄骨床断面配列
		/// </summary>
		public int[] ThickArray {
			// All four arrays here hold two elements; onRead and onWrite index 0 and 1 only.
			get {
				if(m_nAryThick == null) {
					m_nAryThick = new int[2];
				}
				return m_nAryThick;
			}
		}
        /// <summary>
        /// 柱梁：床配筋形式　規定・自由
        /// </summary>
        public int BarLayoutType { get; set; }
        /// <summary>
        /// X,Y方向鉄筋断面 No
        /// </summary>
		public int[] BarNoArray {
			get {
				if(m_nAryNoBar == null) {
					m_nAryNoBar = new int[2];
				}
				return m_nAryNoBar;
			}
		}
        /// <summary>
        /// 床のかぶり厚さ配列 RC床用
        /// </summary>
		public int[] CoverArray {
			get {
				if(m_nAryCover == null) {
					m_nAryCover = new int[2];
				}
				return m_nAryCover;
			}
		}
        /// <summary>
        /// ハンチ寸法 RC床用
        /// </summary>
		public int[] HaunchArray {
			get {
				if(m_nAryHaunch == null) {
					m_nAryHaunch = new int[2];
				}
				return m_nAryHaunch;
			}
		}
        /// <summary>
        /// No.
        /// </summary>
		public override int No { get; set; }

        protected override bool onRead() {
            bool flg = true;

			//No.
			No = readInt();
			//鉄骨床断面配列
			ThickArray[0] = readInt();
			ThickArray[1] = readInt();
			//柱梁：床配筋形式　規定・自由
			BarLayoutType = readInt();
			//X,Y方向鉄筋断面 No
			BarNoArray[0] = readInt();
			BarNoArray[1] = readInt();
			//床のかぶり厚さ配列 RC床用
			CoverArray[0] = readInt();
			CoverArray[1] = readInt();
			//ハンチ寸法 RC床用
			HaunchArray[0] = readInt();
			HaunchArray[1] = readInt();
            return flg;
        }
        protected override bool onWrite() {
            bool flg = true;

            // isApiRecord turns No 4 into -4 on output; onRead stores the value with whatever sign
            // it reads.
            flg &= write(isApiRecord ? -No : No);
            flg &= write(ThickArray[0]);
            flg &= write(ThickArray[1]);
            flg &= write(BarLayoutType);
            flg &= write(BarNoArray[0]);
            flg &= write(BarNoArray[1]);
            flg &= write(CoverArray[0]);
            flg &= write(CoverArray[1]);
            flg &= write(HaunchArray[0]);
            flg &= write(HaunchArray[1]);
            writeLf();
            return flg;
        }
        /// <summary>
        /// No is compared here, so equal contents under different numbers do not match. Each pair
        /// is compared element by element: thickness {150, 0} and {0, 150} differ.
        /// </summary>
        protected override bool onEquals(AspModelAbst model) {
            bool flg = false;
            Db080_AspModelSectionSlab dbModel = model as Db080_AspModelSectionSlab;
            if(dbModel == null) {
                return flg;
            }

            if(No != dbModel.No) {
                    return flg;
                }
			if( ThickArray.SequenceEqual(dbModel.ThickArray) == false ) {
				return flg;
			}
            if(BarLayoutType != dbModel.BarLayoutType) {
                    return flg;
                }
			if(BarNoArray.SequenceEqual(dbModel.BarNoArray) == false) {
                    return flg;
                }
			if(CoverArray.SequenceEqual(dbModel.CoverArray) == false) {
                    return flg;
                }
			if(HaunchArray.SequenceEqual(dbModel.HaunchArray) == false) {
                    return flg;
                }

            flg = true;
            return flg;
        }
	}
	/*-------------------------------------------フィールド変数-------------------------------------------*/
	partial class Db080_AspModelSectionSlab : AspModelAbst {
		/// <summary>
		/// Each field stays null until its getter first runs.
		/// </summary>
		private int[] m_nAryThick;
		private int[] m_nAryNoBar;
		private int[] m_nAryCover;
		private int[] m_nAryHaunch;
	}
}
