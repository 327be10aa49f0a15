/*
 * Holds one brace section record of eleven integers: section number, member level, concrete
 * section number, three axial bar counts, hoop and hoop pitch numbers, an assembly number and two
 * steel section numbers. onRead takes them in that order and onWrite writes them on one line,
 * negating the section number when isApiRecord is set. onEquals compares every field, SectionNo
 * included. SectionNo is a separate property here, not an override of No.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model {
    /// <summary>
    /// ブレース
    /// </summary>
    [Serializable]
    [XmlRoot("BraceSection")]
    public partial class Db078_AspModelSectionBrace : AspModelAbst {
        /// <summary>
        /// No.
        /// </summary>
        public int SectionNo { get; set; }
        /// <summary>
        /// 部材階 RC部材階
        /// </summary>
        public int LayerNo { get; set; }
        /// <summary>
        /// コンクリート断面データNo.
        /// </summary>
        public int ConcreateNo { get; set; }
        /// <summary>
        /// 軸筋の鉄筋本数配列
        /// </summary>
		public int[] AxialBarNoArray {
			// Created with three zeros on first access; onRead and onWrite index 0 to 2.
			get {
				if(m_nAryNoBarAxial == null) {
					m_nAryNoBarAxial = new int[3];
				}
				return m_nAryNoBarAxial;
			}
		}
        /// <summary>
        /// フープ筋
        /// </summary>
        public int HoopNo { get; set; }
        /// <summary>
        /// フープ筋のピッチNo.
        /// </summary>
        public int DiaHoopNo { get; set; }
        /// <summary>
        /// 鉄骨断面 CFT規準式用（合成度断面算定用）
        /// </summary>
        public int AssemblyNo { get; set; }
        /// <summary>
        /// 鉄骨断面配列
        /// </summary>
		public int[] SteelNoArray {
			// Created with two zeros on first access; written as the last two values of the line.
			get {
				if(m_nAryNoSteel == null) {
					m_nAryNoSteel = new int[2];
				}
				return m_nAryNoSteel;
			}
		}

        protected override bool onRead() {
            bool flg = true;

            //No.
			SectionNo = readInt();
			//部材階 RC部材階
			LayerNo = readInt();
			//コンクリート断面データNo.
			ConcreateNo = readInt();
			//軸筋の鉄筋本数配列
			AxialBarNoArray[0] = readInt();
			AxialBarNoArray[1] = readInt();
			AxialBarNoArray[2] = readInt();
			//フープ筋
			HoopNo = readInt();
			//フープ筋のピッチNo.
			DiaHoopNo = readInt();
			//鉄骨断面 CFT規準式用（合成度断面算定用）
			AssemblyNo = readInt();
			//鉄骨断面配列
			SteelNoArray[0] = readInt();
			SteelNoArray[1] = readInt();

            return flg;
        }
        protected override bool onWrite() {
            bool flg = true;

            // With isApiRecord set, SectionNo 7 is written as -7; the stored value is unchanged,
            // and onRead keeps whatever sign it finds.
            flg &= write(isApiRecord ? -SectionNo : SectionNo);
            flg &= write(LayerNo);
            flg &= write(ConcreateNo);
            flg &= write(AxialBarNoArray[0]);
            flg &= write(AxialBarNoArray[1]);
            flg &= write(AxialBarNoArray[2]);
            flg &= write(HoopNo);
            flg &= write(DiaHoopNo);
            flg &= write(AssemblyNo);
            flg &= write(SteelNoArray[0]);
            flg &= write(SteelNoArray[1]);
            writeLf();
            return flg;
        }
        /// <summary>
        /// Every field takes part, checked in declaration order and stopping at the first mismatch.
        /// Because SectionNo is compared, two identical sections stored under different numbers do
        /// not match.
        /// </summary>
        protected override bool onEquals(AspModelAbst model) {
            bool flg = false;
            Db078_AspModelSectionBrace dbModel = model as Db078_AspModelSectionBrace;
            if(dbModel == null) {
                return flg;
            }

            if(SectionNo != dbModel.SectionNo) {
                    return flg;
                }
            if(LayerNo != dbModel.LayerNo) {
                    return flg;
                }
            if(ConcreateNo != dbModel.ConcreateNo) {
                    return flg;
                }
			if(AxialBarNoArray.SequenceEqual(dbModel.AxialBarNoArray) == false) {
                    return flg;
                }
            if(HoopNo != dbModel.HoopNo) {
                    return flg;
                }
            if(DiaHoopNo != dbModel.DiaHoopNo) {
                    return flg;
                }
            if(AssemblyNo != dbModel.AssemblyNo) {
                    return flg;
                }
			if(SteelNoArray.SequenceEqual(dbModel.SteelNoArray) == false) {
                    return flg;
                }
            flg = true;
            return flg;
        }
    }
	/*-------------------------------------------フィールド変数-------------------------------------------*/
	partial class Db078_AspModelSectionBrace : AspModelAbst {
		/// <summary>
		/// Both arrays stay null until their getters first run.
		/// </summary>
		private int[] m_nAryNoBarAxial;
		private int[] m_nAryNoSteel;
	}
}
