/*
 * Holds a strip foundation record of seven integers: layer, one axis number, two crossing axis
 * numbers, section number, bottom level and offset. onRead takes them in that order, onWrite
 * writes them on one line in the same order, and onEquals compares every field, with the crossing
 * pair compared in order.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
	/// <summary>
	/// ASP計算データベース基礎構成線形モデル（010.060 基礎構成員データ(ストリップ)）クラス
	/// </summary>
    public class Db043_AspModelMemberFndStrip : AspModelAbst
    {
		/// <summary>
		/// 入力階番号モデルプロパティ
		/// </summary>
		/// <remarks>注）何番目かを示す番号ではありません。</remarks>
		public int LayerNo { get; set; }
		/// <summary>
		/// 一方向通り芯番号モデルプロパティ
		/// </summary>
		/// <remarks>注）何番目かを示す番号ではありません。</remarks>
		public int AxisNo { get; set; }

		/// <summary>
		/// 交差通り芯番号配列モデルプロパティ
		/// </summary>
		/// <remarks>注）何番目かを示す番号ではありません。</remarks>
		private int[] m_aryNoAxis = null;
		/// <summary>
		/// Two slots for the crossing axes, created on first access and kept apart from the single
		/// AxisNo.
		/// </summary>
		public int[] AxisNoArray { get { return m_aryNoAxis ?? (m_aryNoAxis = new int[2]); } }

        /// <summary>
        /// RC種別モデルプロパティ
        /// </summary>
        public int SectionNo { get; set; }
        /// <summary>
        /// 下線・欠増レベルモデルプロパティ
        /// </summary>
        public int BottomLevel { get; set; }
        /// <summary>
        /// オフセットモデルプロパティ
        /// </summary>
        public int Offset { get; set; }

        #region 派生クラスの実装
        /// <summary>
        /// 読込処理のabstractメソッド派生クラス実装
        /// </summary>
        /// <returns>読込結果</returns>
        protected override bool onRead()
        {
			bool bResult = true;

			// AxisNo is read before the pair; swapping these lines would move its value into the
			// pair and shift every later field.
			this.LayerNo = this.readInt();
			this.AxisNo = this.readInt();
			this.AxisNoArray[0] = this.readInt();
			this.AxisNoArray[1] = this.readInt();
			this.SectionNo = this.readInt();
			this.BottomLevel = this.readInt();
			this.Offset = this.readInt();

            return bResult;
        }

        /// <summary>
        /// 書込処理のabstractメソッド派生クラス実装
        /// </summary>
        /// <returns>書込結果</returns>
        protected override bool onWrite()
        {
            bool bResult = true;
            bResult &= this.write(this.LayerNo);
			bResult &= this.write(this.AxisNo);
			bResult &= this.write(this.AxisNoArray[0]);
			bResult &= this.write(this.AxisNoArray[1]);
			bResult &= this.write(this.SectionNo);
			bResult &= this.write(this.BottomLevel);
			bResult &= this.write(this.Offset);
            // For layer 2, axis 5, crossing axes 3 and 7, section 1, bottom level 0 and offset 100
            // the line is ' 2 5 3 7 1 0 100'.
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

			Db043_AspModelMemberFndStrip model2 = model as Db043_AspModelMemberFndStrip;
			if(model2 == null) {
				return bResult;
			}

			if(this.LayerNo != model2.LayerNo) {
				return bResult;
			}
			if(this.AxisNo != model2.AxisNo) {
				return bResult;
			}
			// The pair is compared slot by slot, so {3,7} and {7,3} are unequal.
			if(!this.AxisNoArray.SequenceEqual( model2.AxisNoArray )) {
				return bResult;
			}
			if(this.SectionNo != model2.SectionNo) {
				return bResult;
			}
			if(this.BottomLevel != model2.BottomLevel) {
				return bResult;
			}
			if(this.Offset != model2.Offset) {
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
        public Db043_AspModelMemberFndStrip()
		{
        }
        #endregion
    }
}
