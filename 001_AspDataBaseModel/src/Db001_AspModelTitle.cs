/*
 * Holds one title record: the title and project strings, level and foundation settings, several
 * fixed-size integer tables, and version and format numbers. onRead fills the properties through
 * the inherited read helpers in a fixed order, and onWrite emits the same values in the same order
 * over seven lines, ended by writeLf. The array properties create zero-filled arrays on first
 * access, so both methods can index them on a fresh instance with no setup. The read order and the
 * write order must stay in step value for value; moving one field in either method shifts every
 * value after it.
 */
using System;
using System.Xml.Serialization;

namespace AspDataBase.Model {
    /// <summary>
    /// タイトル情報
    /// </summary>
    [Serializable]
    [XmlRoot("Title")]
    public partial class Db001_AspModelTitle : AspModelAbst {
        /// <summary>
        /// タイトル文
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string ShortTitle { get; set; }
        /// <summary>
        /// グレード別選択
        /// </summary>
        public int LevelShape { get; set; }
        /// <summary>
        /// 基礎解放階番号
        /// </summary>
        public int LayerFoundationNo { get; set; }
        /// <summary>
        /// X,Y軸番号配列
        /// </summary>
		public int[] AxisStdNoArray {
			// AxisStdNoArray is the only array here with a setter. Assigning null makes the next
			// get return a fresh zeroed pair, and an assigned array needs at least two elements
			// because onRead and onWrite index 0 and 1.
			get {
				if(m_nAryNumberAxisStd == null) {
					m_nAryNumberAxisStd = new int[2];
				}
				return m_nAryNumberAxisStd;
			}
			set {
				m_nAryNumberAxisStd = value;
			}
		}
        /// <summary>
        /// 入力モード(X0Y0 or 平面上)
        /// </summary>
        public int ModeInput { get; set; }
        /// <summary>
        /// ダミー配列
        /// </summary>
		public int[] DummyArray {
			// Created once with six zeros and then kept; with no setter, callers can only change
			// its elements in place.
			get {
				if(m_nAryDummy == null) {
					m_nAryDummy = new int[6];
				}
				return m_nAryDummy;
			}
		}
        /// <summary>
        /// 表示配列1
        /// </summary>
		public int[] ItemSelectArray1 {
			get {
				if(m_nAryItemSelect1 == null) {
					m_nAryItemSelect1 = new int[5];
				}
				return m_nAryItemSelect1;
			}
		}
        /// <summary>
        /// 表示配列2
        /// </summary>
		public int[] ItemSelectArray2 {
			get {
				if(m_nAryItemSelect2 == null) {
					m_nAryItemSelect2 = new int[5];
				}
				return m_nAryItemSelect2;
			}
		}
        /// <summary>
        /// 表示配列3
        /// </summary>
		public int[] ItemSelectArray3 {
			get {
				if(m_nAryItemSelect3 == null) {
					m_nAryItemSelect3 = new int[5];
				}
				return m_nAryItemSelect3;
			}
		}
        /// <summary>
        /// データのVersion番号
        /// </summary>
        public int VersionData { get; set; }
        /// <summary>
        /// ファイル形式2:V6汎用 3:S,SS2専用
        /// </summary>
        public int FileType { get; set; }
        /// <summary>
        /// 計算書再印刷 CALC3 で記憶
        /// </summary>
        public int FlagRead { get; set; }
        /// <summary>
        /// ファイル形式
        /// </summary>
		public int[] FileFormat {
			// Two entries, written as the last two values of the final line.
			get {
				if(m_nAryFileFormat == null) {
					m_nAryFileFormat = new int[2];
				}
				return m_nAryFileFormat;
			}
		}

        /// <summary>
        /// Reads 33 values in file order. The loop counts (6, 5, 5, 5) match the array sizes
        /// created by the getters.
        /// </summary>
        protected override bool onRead() {
            // flg is never cleared, so the result is true whenever all reads finish without
            // throwing.
            bool flg = true;

            //タイトル文
			Title = readString();
			//プロジェクト名
			ShortTitle = readString();
			//グレード別選択
			LevelShape = readInt();
			//基礎解放階番号
			LayerFoundationNo = readInt();
			//X,Y軸番号配列
			AxisStdNoArray[0] = readInt();
			AxisStdNoArray[1] = readInt();
			//入力モード(X0Y0 or 平面上)
			ModeInput = readInt();
			//ダミー配列
			for(int i = 0; i < 6; ++i) {
				DummyArray[i] = readInt();
			}
			//表示配列1
			for(int i = 0; i < 5; ++i) {
				ItemSelectArray1[i] = readInt();
			}
			//表示配列2
			for(int i = 0; i < 5; ++i) {
				ItemSelectArray2[i] = readInt();
			}
			//表示配列3
			for(int i = 0; i < 5; ++i) {
				ItemSelectArray3[i] = readInt();
			}
			//データのVersion番号
			VersionData = readInt();
			//ファイル形式2:V6汎用 3:S,SS2専用
			FileType = readInt();
			//計算書再印刷 CALC3 で記憶
			FlagRead = readInt();
			//ファイル形式
			FileFormat[0] = readInt();
			FileFormat[1] = readInt();

            return flg;
        }
        protected override bool onWrite() {
            // &= on bool does not short-circuit: every value is still written after one write
            // fails, and flg ends false if any single write returned false.
            bool flg = true;

            flg &= write(Title);
            // Title and ShortTitle each end their own line before the integers begin.
            writeLf();
            flg &= write(ShortTitle);
            writeLf();
            flg &= write(LevelShape);
            flg &= write(LayerFoundationNo);
            flg &= write(AxisStdNoArray[0]);
            flg &= write(AxisStdNoArray[1]);
            flg &= write(ModeInput);
            flg &= write(DummyArray[0]);
            flg &= write(DummyArray[1]);
            flg &= write(DummyArray[2]);
            flg &= write(DummyArray[3]);
            flg &= write(DummyArray[4]);
            flg &= write(DummyArray[5]);
            // This line carries eleven values: LevelShape, LayerFoundationNo, the two axis
            // numbers, ModeInput and the six dummy entries.
            writeLf();
            flg &= write(ItemSelectArray1[0]);
            flg &= write(ItemSelectArray1[1]);
            flg &= write(ItemSelectArray1[2]);
            flg &= write(ItemSelectArray1[3]);
            flg &= write(ItemSelectArray1[4]);
            // Each display table gets a line of its own, five values each.
            writeLf();
            flg &= write(ItemSelectArray2[0]);
            flg &= write(ItemSelectArray2[1]);
            flg &= write(ItemSelectArray2[2]);
            flg &= write(ItemSelectArray2[3]);
            flg &= write(ItemSelectArray2[4]);
            writeLf();
            flg &= write(ItemSelectArray3[0]);
            flg &= write(ItemSelectArray3[1]);
            flg &= write(ItemSelectArray3[2]);
            flg &= write(ItemSelectArray3[3]);
            flg &= write(ItemSelectArray3[4]);
            writeLf();
            flg &= write(VersionData);
            flg &= write(FileType);
            flg &= write(FlagRead);
            flg &= write(FileFormat[0]);
            flg &= write(FileFormat[1]);
            // The last line holds five values: VersionData, FileType, FlagRead and both FileFormat
            // entries.
            writeLf();
            return flg;
        }
	}
	/*-------------------------------------------フィールド変数-------------------------------------------*/
	partial class Db001_AspModelTitle : AspModelAbst {
		/// <summary>
		/// These backing fields stay null until the matching property getter first runs.
		/// </summary>
		private int[] m_nAryNumberAxisStd;
		private int[] m_nAryDummy;
		private int[] m_nAryItemSelect1;
		private int[] m_nAryItemSelect2;
		private int[] m_nAryItemSelect3;
		private int[] m_nAryFileFormat;
	}
}
