/*
 * Holds one slope record: a slope section number, four axis numbers, two further integers, bottom
 * and top area tables of five integers each, and ten double slope values. onRead takes these 27
 * values in order, and onWrite writes them back in the same order over three lines. The array
 * getters create zero-filled arrays on first use, so indexing works on a new instance. onEquals
 * compares everything except NumberSlope.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model {
    /// <summary>
    /// 断面力の勾配指定
    /// </summary>
    [Serializable]
    [XmlRoot("Slope")]
    public partial class Db018_AspModelSlope : AspModelAbst {
		/// <summary>
		/// 勾配区間番号
		/// </summary>
		public int NumberSlope {
			get {
				return m_nNumberSlope;
			}
			set {
				m_nNumberSlope = value;
			}
		}
        /// <summary>
        /// 通芯
        /// </summary>
		public int[] AryNumberAxisAround {
			// Four axis numbers, indexed 0 to 3 by onRead and onWrite; the size must stay four to
			// match both methods.
			get {
				if(m_nAryNumberAxisAround == null) {
					m_nAryNumberAxisAround = new int[4];
				}
				return m_nAryNumberAxisAround;
			}
		}
        /// <summary>
        /// 未使用配列
        /// </summary>
		public int CountWallLine {
			get {
				return m_nCountWallLine;
			}
			set {
				m_nCountWallLine = value;
			}
		}
        /// <summary>
        /// 堆頂階数
        /// </summary>
		public int NumberLayerTop {
			get {
				return m_nNumberLayerTop;
			}
			set {
				m_nNumberLayerTop = value;
			}
		}
        /// <summary>
        /// 堆基階指定領域配列
        /// </summary>
		public int[] AryAreaBottom {
			// The bottom and top tables share the size five and are written together on the second
			// line, bottom first.
			get {
				if(m_nAryAreaBottom == null) {
					m_nAryAreaBottom = new int[5];
				}
				return m_nAryAreaBottom;
			}
		}
        /// <summary>
        /// 堆頂階指定領域配列
        /// </summary>
		public int[] AryAreaTop {
			get {
				if(m_nAryAreaTop == null) {
					m_nAryAreaTop = new int[5];
				}
				return m_nAryAreaTop;
			}
		}
        /// <summary>
        /// 勾配値配列
        /// </summary>
		public double[] AryCo {
			// Ten doubles that fill the third line on their own.
			get {
				if(m_rAryCo == null) {
					m_rAryCo = new double[10];
				}
				return m_rAryCo;
			}
		}

        protected override bool onRead() {
            // flg is never changed, so the result is true whenever the 27 reads finish without
            // throwing.
            bool flg = true;

            //勾配区間番号
			NumberSlope = readInt();
			//通芯
			AryNumberAxisAround[0] = readInt();
			AryNumberAxisAround[1] = readInt();
			AryNumberAxisAround[2] = readInt();
			AryNumberAxisAround[3] = readInt();
			//未使用配列
			CountWallLine = readInt();
			//堆頂階数
			NumberLayerTop = readInt();
			//堆基階指定領域配列
			AryAreaBottom[0] = readInt();
			AryAreaBottom[1] = readInt();
			AryAreaBottom[2] = readInt();
			AryAreaBottom[3] = readInt();
			AryAreaBottom[4] = readInt();
			//堆頂階指定領域配列
			AryAreaTop[0] = readInt();
			AryAreaTop[1] = readInt();
			AryAreaTop[2] = readInt();
			AryAreaTop[3] = readInt();
			AryAreaTop[4] = readInt();
			//勾配値配列
			AryCo[0] = readDouble();
			AryCo[1] = readDouble();
			AryCo[2] = readDouble();
			AryCo[3] = readDouble();
			AryCo[4] = readDouble();
			AryCo[5] = readDouble();
			AryCo[6] = readDouble();
			AryCo[7] = readDouble();
			AryCo[8] = readDouble();
			AryCo[9] = readDouble();

            return flg;
        }
        protected override bool onWrite() {
            // &= on bool runs every write even after one fails; flg ends false if any write
            // returned false.
            bool flg = true;

            flg &= write(NumberSlope);
            flg &= write(AryNumberAxisAround[0]);
            flg &= write(AryNumberAxisAround[1]);
            flg &= write(AryNumberAxisAround[2]);
            flg &= write(AryNumberAxisAround[3]);
            flg &= write(CountWallLine);
            flg &= write(NumberLayerTop);
            // Line one closes after seven values: NumberSlope, the four axes, CountWallLine and
            // NumberLayerTop.
            writeLf();
            flg &= write(AryAreaBottom[0]);
            flg &= write(AryAreaBottom[1]);
            flg &= write(AryAreaBottom[2]);
            flg &= write(AryAreaBottom[3]);
            flg &= write(AryAreaBottom[4]);
            flg &= write(AryAreaTop[0]);
            flg &= write(AryAreaTop[1]);
            flg &= write(AryAreaTop[2]);
            flg &= write(AryAreaTop[3]);
            flg &= write(AryAreaTop[4]);
            writeLf();
            flg &= write(AryCo[0]);
            flg &= write(AryCo[1]);
            flg &= write(AryCo[2]);
            flg &= write(AryCo[3]);
            flg &= write(AryCo[4]);
            flg &= write(AryCo[5]);
            flg &= write(AryCo[6]);
            flg &= write(AryCo[7]);
            flg &= write(AryCo[8]);
            flg &= write(AryCo[9]);
            writeLf();
            return flg;
        }
        /// <summary>
        /// NumberSlope is left out, so two records that differ only in section number count as
        /// equal. Checks run in field order and stop at the first difference; AryCo is compared
        /// exactly, value by value.
        /// </summary>
        protected override bool onEquals(AspModelAbst model) {
            bool flg = false;
            Db018_AspModelSlope dbModel = model as Db018_AspModelSlope;
            if(dbModel == null) {
                return flg;
            }

			if(AryNumberAxisAround.SequenceEqual(dbModel.AryNumberAxisAround) == false) {
                    return flg;
                }
			if(CountWallLine != dbModel.CountWallLine) {
                    return flg;
                }
			if(NumberLayerTop != dbModel.NumberLayerTop) {
                    return flg;
                }
			if(AryAreaBottom.SequenceEqual(dbModel.AryAreaBottom) == false) {
                    return flg;
                }
			if(AryAreaTop.SequenceEqual(dbModel.AryAreaTop) == false) {
                    return flg;
                }
			if(AryCo.SequenceEqual(dbModel.AryCo) == false) {
                    return flg;
                }
            flg = true;
            return flg;
        }
	}
	/*-------------------------------------------フィールド変数-------------------------------------------*/
	partial class Db018_AspModelSlope : AspModelAbst {
		/// <summary>
		/// Array fields stay null until their getter first runs; the scalar fields default to zero.
		/// </summary>
		private int m_nNumberSlope;
		private int[] m_nAryNumberAxisAround;
		private int m_nCountWallLine;
		private int m_nNumberLayerTop;
		private int[] m_nAryAreaBottom;
		private int[] m_nAryAreaTop;
		private double[] m_rAryCo;
	}
}
