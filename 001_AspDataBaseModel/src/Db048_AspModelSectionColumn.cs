/*
 * Holds one section record as fifteen integers: number, member level, concrete section number,
 * three axial bar counts, hoop settings, reinforcement type, a level table and a second bar-count
 * table. onRead takes them in that order; onWrite writes nine on the first line and six on the
 * second. The three arrays are created with three zeros on first access.
 */
namespace AspDataBase.Model {
    /// <summary>
    /// 柱梁断面
    /// </summary>
    public partial class Db048_AspModelSectionColumn : AspModelAbst {
        /// <summary>
        /// No.
        /// </summary>
        public override int No { get; set; }
        /// <summary>
        /// 部材階 RC部材階
        /// </summary>
        public int LayerNo { get; set; }
        /// <summary>
        /// コンクリート断面データNo.
        /// </summary>
        public int ConcreteNo { get; set; }

        /// <summary>
        /// 主筋の鉄筋本数配列
        /// </summary>
		public int[] AxialBarNoArray {
			// All three arrays in this class hold three elements; onRead and onWrite index 0 to 2,
			// so the size must not shrink.
			get {
				if(m_aryNoBarAxial == null) {
					m_aryNoBarAxial = new int[3];
				}
				return m_aryNoBarAxial;
			}
		}
        /// <summary>
        /// フープ筋 バンドル形式
        /// </summary>
        public int HoopBarNo { get; set; }
        /// <summary>
        /// フープ筋のピッチNo. バンドル形式
        /// </summary>
        public int DiaHoopBarNo { get; set; }
        /// <summary>
        /// 柱補強筋形式 Nothing=0
        /// </summary>
        public int ShapeType { get; set; }
		/// <summary>
		/// 階配列
		/// </summary>
		public int[] LevelArray {
			get {
				if(m_aryLevel == null) {
					m_aryLevel = new int[3];
				}
				return m_aryLevel;
			}
		}
		/// <summary>
		/// 主筋の鉄筋本数配列2
		/// </summary>
		public int[] AxialBarNoArray2 {
			get {
				if(m_aryNoBarAxial2 == null) {
					m_aryNoBarAxial2 = new int[3];
				}
				return m_aryNoBarAxial2;
			}
		}

        protected override bool onRead() {
            bool flg = true;

            //No.
			No = readInt();
			//部材階 RC部材階
			LayerNo = readInt();
			//コンクリート断面データNo.
			ConcreteNo = readInt();
			//主筋の鉄筋本数配列
			AxialBarNoArray[0] = readInt();
			AxialBarNoArray[1] = readInt();
			AxialBarNoArray[2] = readInt();
			//フープ筋 バンドル形式
			HoopBarNo = readInt();
			//フープ筋のピッチNo. バンドル形式
			DiaHoopBarNo = readInt();
			//柱補強筋形式 Nothing=0
			ShapeType = readInt();
			//階配列
			LevelArray[0] = readInt();
			LevelArray[1] = readInt();
			LevelArray[2] = readInt();
			//主筋の鉄筋本数配列2
			AxialBarNoArray2[0] = readInt();
			AxialBarNoArray2[1] = readInt();
			AxialBarNoArray2[2] = readInt();
            return flg;
        }
        protected override bool onWrite() {
            bool flg = true;

            // When isApiRecord is set, No is written negated, so No 12 becomes -12. onRead stores
            // the sign it reads, so such a record reads back with a negative No.
            flg &= write(isApiRecord ? -No : No);
            flg &= write(LayerNo);
            flg &= write(ConcreteNo);
            flg &= write(AxialBarNoArray[0]);
            flg &= write(AxialBarNoArray[1]);
            flg &= write(AxialBarNoArray[2]);
            flg &= write(HoopBarNo);
            flg &= write(DiaHoopBarNo);
            flg &= write(ShapeType);
            // The first line ends here after nine values; the level table and the second bar table
            // follow on their own line.
            writeLf();
            flg &= write(LevelArray[0]);
            flg &= write(LevelArray[1]);
            flg &= write(LevelArray[2]);
            flg &= write(AxialBarNoArray2[0]);
            flg &= write(AxialBarNoArray2[1]);
            flg &= write(AxialBarNoArray2[2]);
            writeLf();
            return flg;
        }
        /// <summary>
        /// Returns false for every argument, including this same instance, so no two records of
        /// this type ever compare equal here.
        /// </summary>
        protected override bool onEquals(AspModelAbst model) {
            return false;
        }
	}
	/*-------------------------------------------フィールド変数-------------------------------------------*/
	partial class Db048_AspModelSectionColumn : AspModelAbst {
		private int[] m_aryNoBarAxial;
		private int[] m_aryLevel;
		private int[] m_aryNoBarAxial2;
	}
}
