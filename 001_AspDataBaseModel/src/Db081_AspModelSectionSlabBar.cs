/*
 * Holds one slab reinforcement record: number, direction, three four-entry tables of bar shape
 * codes for the End, Center and Column areas, and three two-entry pitch tables for the same areas.
 * onRead takes the twenty integers in that order; onWrite spreads them over three lines of two,
 * twelve and six values. onEquals compares direction and all six tables but not No. The tables are
 * created with zeros on first access.
 */
using System;
using System.Linq;

namespace AspDataBase.Model {
    /// <summary>
    /// RC床の配筋情報
    /// </summary>
    public partial class Db081_AspModelSectionSlabBar : AspModelAbst {
        /// <summary>
        /// 床鉄筋断面 No
        /// </summary>
        public override int No { get; set; }
        /// <summary>
        /// 床鉄筋テーブルの方向（1:X方向 2:Y方向）
        /// </summary>
        public int Direction { get; set; }
		/// <summary>
		/// 端部筋の鉄筋形状種別　コードNo.配列
		/// </summary>
		public int[] EndBarMaterialNoArray {
			// The three code tables hold four elements each and the three pitch tables two each;
			// onRead and onWrite use those fixed indices, so the sizes must not change.
			get {
				if(m_nAryNoMaterialBarEnd == null) {
					m_nAryNoMaterialBarEnd = new int[4];
				}
				return m_nAryNoMaterialBarEnd;
			}
		}
		/// <summary>
		/// シングル配筋の場合の中段筋の鉄筋形状種別　コードNo.配列
		/// </summary>
		public int[] CenterBarMaterialNoArray {
			get {
				if(m_nAryNoMaterialBarCenter == null) {
					m_nAryNoMaterialBarCenter = new int[4];
				}
				return m_nAryNoMaterialBarCenter;
			}
		}
		/// <summary>
		/// 小梁が取り付く領域の鉄筋形状
		/// </summary>
		public int[] ColumnBarMaterialNoArray {
			get {
				if(m_nAryNoMaterialBarColumn == null) {
					m_nAryNoMaterialBarColumn = new int[4];
				}
				return m_nAryNoMaterialBarColumn;
			}
		}
		/// <summary>
		/// 端部筋の鉄筋間隔配列
		/// </summary>
		public int[] EndPitchArray {
			get {
				if(m_nAryPitchEnd == null) {
					m_nAryPitchEnd = new int[2];
				}
				return m_nAryPitchEnd;
			}
		}
		/// <summary>
		/// シングル配筋の場合の中段筋の鉄筋間隔配列
		/// </summary>
		public int[] CenterPitchArray {
			get {
				if(m_nAryPitchCenter == null) {
					m_nAryPitchCenter = new int[2];
				}
				return m_nAryPitchCenter;
			}
		}
		/// <summary>
		/// 小梁が取り付く領域の鉄筋間隔
		/// </summary>
		public int[] ColumnPitchArray {
			get {
				if(m_nAryPitchColumn == null) {
					m_nAryPitchColumn = new int[2];
				}
				return m_nAryPitchColumn;
			}
		}

        protected override bool onRead() {
            // flg is never cleared, so the result is true whenever all twenty reads return without
            // throwing.
            bool flg = true;

            //床鉄筋断面 No
			No = readInt();
			//床鉄筋テーブルの方向（1:X方向 2:Y方向）
			Direction = readInt();
			//端部筋の鉄筋形状種別　コードNo.配列
			EndBarMaterialNoArray[0] = readInt();
			EndBarMaterialNoArray[1] = readInt();
			EndBarMaterialNoArray[2] = readInt();
			EndBarMaterialNoArray[3] = readInt();
			//シングル配筋の場合の中段筋の鉄筋形状種別　コードNo.配列
			CenterBarMaterialNoArray[0] = readInt();
			CenterBarMaterialNoArray[1] = readInt();
			CenterBarMaterialNoArray[2] = readInt();
			CenterBarMaterialNoArray[3] = readInt();
			//小梁が取り付く領域の鉄筋形状
			ColumnBarMaterialNoArray[0] = readInt();
			ColumnBarMaterialNoArray[1] = readInt();
			ColumnBarMaterialNoArray[2] = readInt();
			ColumnBarMaterialNoArray[3] = readInt();
			//端部筋の鉄筋間隔配列
			EndPitchArray[0] = readInt();
			EndPitchArray[1] = readInt();
			//シングル配筋の場合の中段筋の鉄筋間隔配列
			CenterPitchArray[0] = readInt();
			CenterPitchArray[1] = readInt();
			//小梁が取り付く領域の鉄筋間隔
			ColumnPitchArray[0] = readInt();
			ColumnPitchArray[1] = readInt();

            return flg;
        }
        protected override bool onWrite() {
            bool flg = true;

            // No is written as stored; this type applies no isApiRecord negation.
            flg &= write(No);
            flg &= write(Direction);
            // Line one holds only No and Direction; line two the twelve shape codes in End,
            // Center, Column order; line three the six pitches in the same area order.
            writeLf();
            flg &= write(EndBarMaterialNoArray[0]);
            flg &= write(EndBarMaterialNoArray[1]);
            flg &= write(EndBarMaterialNoArray[2]);
            flg &= write(EndBarMaterialNoArray[3]);
            flg &= write(CenterBarMaterialNoArray[0]);
            flg &= write(CenterBarMaterialNoArray[1]);
            flg &= write(CenterBarMaterialNoArray[2]);
            flg &= write(CenterBarMaterialNoArray[3]);
            flg &= write(ColumnBarMaterialNoArray[0]);
            flg &= write(ColumnBarMaterialNoArray[1]);
            flg &= write(ColumnBarMaterialNoArray[2]);
            flg &= write(ColumnBarMaterialNoArray[3]);
            writeLf();
            flg &= write(EndPitchArray[0]);
            flg &= write(EndPitchArray[1]);
            flg &= write(CenterPitchArray[0]);
            flg &= write(CenterPitchArray[1]);
            flg &= write(ColumnPitchArray[0]);
            flg &= write(ColumnPitchArray[1]);
            writeLf();
            return flg;
        }
        /// <summary>
        /// No is left out, so two direction-1 records with the same tables match whatever their
        /// numbers. A direction-1 record never matches a direction-2 one, because Direction is
        /// checked first.
        /// </summary>
        protected override bool onEquals(AspModelAbst model) {
            bool flg = false;
            Db081_AspModelSectionSlabBar dbModel = model as Db081_AspModelSectionSlabBar;
            if(dbModel == null) {
                return flg;
            }

            if(Direction != dbModel.Direction) {
                    return flg;
                }
			// Tables compare element by element in order, so end codes {1, 2, 0, 0} and {2, 1, 0,
			// 0} differ.
			if( EndBarMaterialNoArray.SequenceEqual(dbModel.EndBarMaterialNoArray) == false ) {
				return flg;
			}
			if( CenterBarMaterialNoArray.SequenceEqual(dbModel.CenterBarMaterialNoArray) == false ) {
				return flg;
			}
			if( ColumnBarMaterialNoArray.SequenceEqual(dbModel.ColumnBarMaterialNoArray) == false ) {
				return flg;
			}
			if( EndPitchArray.SequenceEqual(dbModel.EndPitchArray) == false ) {
				return flg;
			}
			if( CenterPitchArray.SequenceEqual(dbModel.CenterPitchArray) == false ) {
				return flg;
			}
			if( ColumnPitchArray.SequenceEqual(dbModel.ColumnPitchArray) == false ) {
				return flg;
			}

            flg = true;
            return flg;
        }
	}
	/*-------------------------------------------フィールド変数-------------------------------------------*/
	partial class Db081_AspModelSectionSlabBar : AspModelAbst {
		/// <summary>
		/// Each table field stays null until its getter first runs.
		/// </summary>
		private int[] m_nAryNoMaterialBarEnd;
		private int[] m_nAryNoMaterialBarCenter;
		private int[] m_nAryNoMaterialBarColumn;
		private int[] m_nAryPitchEnd;
		private int[] m_nAryPitchCenter;
		private int[] m_nAryPitchColumn;
	}
}
