/*
 * Holds one independent footing record: layer, two axis numbers, section and pile section numbers,
 * a direction stored as a double, two integer offsets and a bottom level. onRead takes these nine
 * items in that order, onWrite writes the same nine over two lines, and onEquals compares every
 * field, with the arrays compared element by element. The two small enums name slots 0 and 1 of
 * the axis and offset arrays.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
	/// <summary>
	/// ASP計算データベース基礎構成線形モデル（010.050 基礎構成員データ(独立フーチング)）クラス
	/// </summary>
	public class Db032_AspModelMemberFndFooting : AspModelAbst
    {
		/// <summary>
		/// AxisNoArrayの添字
		/// </summary>
		public enum TypeAxisArray { x, y }
		/// <summary>
		/// OffsetArrayの添字
		/// </summary>
		public enum NameType { x, y }

        #region プロパティ
		/// <summary>
		/// 入力階番号モデルプロパティ
		/// </summary>
		public int LayerNo { get; set; }

		/// <summary>
		/// 交差通り芯番号配列モデルプロパティ
		/// </summary>
		private int[] m_nAryNoAxis = null;
		/// <summary>
		/// Created on first access with two zeroed slots, so onRead and onEquals never see null;
		/// index it with (int)TypeAxisArray.x or .y.
		/// </summary>
		public int[] AxisNoArray { get { return m_nAryNoAxis ?? ( m_nAryNoAxis = new int[2] ); } }

        /// <summary>
        /// 独立フーチング断面番号モデルプロパティ
        /// </summary>
        public int SectionNo { get; set; }
        /// <summary>
        /// 杭断面番号モデルプロパティ
        /// </summary>
        public int PileSectionNo { get; set; }

		/// <summary>
		/// フーチング方向モデルプロパティ
		/// </summary>
		public double Direction { get; set; }

		/// <summary>
		/// オフセット量配列モデルプロパティ
		/// </summary>
		private int[] m_nAryOffset = null;
		/// <summary>
		/// OffsetArray holds integers even though Direction is a double; use (int)NameType.x and .y
		/// for its two slots.
		/// </summary>
		public int[] OffsetArray { get { return m_nAryOffset ?? ( m_nAryOffset = new int[2] ); } }

		/// <summary>
		/// 下端レベルモデルプロパティ
		/// </summary>
		public int BottomLevel { get; set; }
        #endregion

        #region 派生クラスの実装
		/// <summary>
		/// 読込処理のabstractメソッド派生クラス実装
		/// </summary>
		/// <returns>読込結果</returns>
		protected override bool onRead()
		{
			bool bResult = true;

			this.LayerNo = this.readInt();
			this.AxisNoArray[0] = this.readInt();
			this.AxisNoArray[1] = this.readInt();
			this.SectionNo = this.readInt();
			this.PileSectionNo = this.readInt();
			// Direction is the sixth item and the only double in this record; every other field is
			// read as an integer.
			this.Direction = this.readDouble();
			this.OffsetArray[0] = this.readInt();
			this.OffsetArray[1] = this.readInt();
			this.BottomLevel = this.readInt();

			return bResult;
		}

		/// <summary>
		/// 書込処理のabstractメソッド派生クラス実装
		/// </summary>
		/// <returns>書込結果</returns>
		protected override bool onWrite()
		{
			bool bResult = true;

			bResult &= this.write( this.LayerNo );
			bResult &= this.write( this.AxisNoArray[0] );
			bResult &= this.write( this.AxisNoArray[1] );
			bResult &= this.write( this.SectionNo );
			bResult &= this.write( this.PileSectionNo );
			// This break splits the output after the five identity values, while onRead takes all
			// nine values as one flat sequence.
			this.writeLf();

			bResult &= this.write( this.Direction );
			bResult &= this.write( this.OffsetArray[0] );
			bResult &= this.write( this.OffsetArray[1] );
			bResult &= this.write( this.BottomLevel );
			this.writeLf();

			return bResult;
		}

		/// <summary>
		/// 同値演算用のabstractメソッド派生クラス実装
		/// </summary>
		/// <returns>演算結果</returns>
		protected override bool onEquals( AspModelAbst model )
		{
			bool bResult = false;

			Db032_AspModelMemberFndFooting model2 = model as Db032_AspModelMemberFndFooting;
			if(model2 == null) {
				return bResult;
			}

			if(this.LayerNo != model2.LayerNo) {
				return bResult;
			}
			// SequenceEqual compares the two slots in order, so axes {1, 2} and {2, 1} are not
			// equal.
			if(!this.AxisNoArray.SequenceEqual( model2.AxisNoArray )) {
				return bResult;
			}
			if(this.SectionNo != model2.SectionNo) {
				return bResult;
			}
			if(this.PileSectionNo != model2.PileSectionNo) {
				return bResult;
			}
			// Direction uses exact double comparison.
			if(this.Direction != model2.Direction) {
				return bResult;
			}
			if(!this.OffsetArray.SequenceEqual( model2.OffsetArray )) {
				return bResult;
			}
			if(this.BottomLevel != model2.BottomLevel) {
				return bResult;
			}

			bResult = true;

			return bResult;
		}
        #endregion

        #region コンストラクタ
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public Db032_AspModelMemberFndFooting()
        {
		}
        #endregion
	}
}
