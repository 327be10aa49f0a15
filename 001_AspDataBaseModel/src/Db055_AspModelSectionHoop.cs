/*
 * Holds one hoop record: number, three bar counts, bar material number, pitch and three direction
 * numbers, nine integers in all. onRead and onWrite move them in that order on a single line, and
 * onEquals compares everything except No. Both arrays are created with three zeros on first
 * access.
 */
using System;
using System.Linq;

namespace AspDataBase.Model {
    /// <summary>
    /// 壁・梁フープ
    /// </summary>
    public partial class Db055_AspModelSectionHoop : AspModelAbst {
        /// <summary>
        /// No.
        /// </summary>
        public override int No { get; set; }
        /// <summary>
        /// フープ本数配列
        /// </summary>
		public int[] BarCountArray {
			// onRead and onWrite index 0 to 2, so the size must stay three.
			get {
				if(m_aryCountBar == null) {
					m_aryCountBar = new int[3];
				}
				return m_aryCountBar;
			}
		}
        /// <summary>
        /// フープ径 鉄筋データタイプから指定
        /// </summary>
		public int BarMaterialNo {
			get {
				return m_nNoMaterialBar;
			}
			set {
				m_nNoMaterialBar = value;
			}
		}
        /// <summary>
        /// フープピッチ
        /// </summary>
		public int Pitch {
			get {
				return m_nPitch;
			}
			set {
				m_nPitch = value;
			}
		}
        /// <summary>
        /// フープ方向番号配列
        /// </summary>
		public int[] DirectionNoArray {
			get {
				if(m_aryNoDirection == null) {
					m_aryNoDirection = new int[3];
				}
				return m_aryNoDirection;
			}
		}

        protected override bool onRead() {
            bool flg = true;

            //No.
			No = readInt();
			//フープ本数配列
			BarCountArray[0] = readInt();
			BarCountArray[1] = readInt();
			BarCountArray[2] = readInt();
			//フープ径 鉄筋データタイプから指定
			BarMaterialNo = readInt();
			//フープピッチ
			Pitch = readInt();
			//フープ方向番号配列
			DirectionNoArray[0] = readInt();
			DirectionNoArray[1] = readInt();
			DirectionNoArray[2] = readInt();

            return flg;
        }
        protected override bool onWrite() {
            bool flg = true;

            // No is written as stored; this type applies no isApiRecord sign change.
            flg &= write(No);
            flg &= write(BarCountArray[0]);
            flg &= write(BarCountArray[1]);
            flg &= write(BarCountArray[2]);
            flg &= write(BarMaterialNo);
            flg &= write(Pitch);
            flg &= write(DirectionNoArray[0]);
            flg &= write(DirectionNoArray[1]);
            flg &= write(DirectionNoArray[2]);
            writeLf();
            return flg;
        }
        /// <summary>
        /// No is not compared, so two hoops that differ only in number match. Arrays are compared
        /// element by element: counts {2, 2, 0} and {2, 0, 2} differ even though they hold the same
        /// values.
        /// </summary>
        protected override bool onEquals(AspModelAbst model) {
            bool flg = false;
            Db055_AspModelSectionHoop dbModel = model as Db055_AspModelSectionHoop;
            if(dbModel == null) {
                return flg;
            }

			if(BarCountArray.SequenceEqual(dbModel.BarCountArray) == false) {
                    return flg;
                }
			if(BarMaterialNo != dbModel.BarMaterialNo) {
                    return flg;
                }
			if(Pitch != dbModel.Pitch) {
                    return flg;
                }
			if(DirectionNoArray.SequenceEqual(dbModel.DirectionNoArray) == false) {
                    return flg;
                }
            flg = true;
            return flg;
        }
	}
	/*-------------------------------------------フィールド変数-------------------------------------------*/
	partial class Db055_AspModelSectionHoop : AspModelAbst {
		/// <summary>
		/// The two array fields stay null until their getters first run; the two int fields default
		/// to zero.
		/// </summary>
		private int[] m_aryCountBar;
		private int m_nNoMaterialBar;
		private int m_nPitch;
		private int[] m_aryNoDirection;
	}
}
