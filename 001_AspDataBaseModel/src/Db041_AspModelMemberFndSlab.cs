/*
 * Holds a slab-avoidance record of eight integers: layer, four axis numbers, axis count, section
 * number and down level. onRead takes them in that order, and onWrite writes them on one line in
 * the same order. onEquals returns true only for another instance of this class that matches on
 * every field.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
	/// <summary>
	/// ASP計算データベース基礎構成線形モデル（010.080 基礎構成員データ(スラブ避け)）クラス
	/// </summary>
	public class Db041_AspModelMemberFndSlab : AspModelAbst
    {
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
        /// All four slots are read and written even when AxisCount is below 4; they are created on
        /// first access, so they are never null.
        /// </summary>
        public int[] AxisNoArray { get { return m_nAryNoAxis ?? (m_nAryNoAxis = new int[4]); } }
        /// <summary>
        /// 辺数モデルプロパティ
        /// </summary>
        public int AxisCount { get; set; }
        /// <summary>
        /// 避けRC種別モデルプロパティ
        /// </summary>
        public int SectionNo { get; set; }
        /// <summary>
        /// 下端レベルモデルプロパティ
        /// </summary>
        public int DownLevel { get; set; }

        #endregion

        #region 派生クラスの実装
		/// <summary>
		/// 読込処理のabstractメソッド派生クラス実装
		/// </summary>
		/// <returns>読込結果</returns>
		protected override bool onRead()
		{
			bool bResult = true;

			// Eight integers in a fixed order; a shorter record leaves the trailing fields at 0.
			this.LayerNo = this.readInt();
			this.AxisNoArray[0] = this.readInt();
			this.AxisNoArray[1] = this.readInt();
			this.AxisNoArray[2] = this.readInt();
			this.AxisNoArray[3] = this.readInt();
			this.AxisCount = this.readInt();
			this.SectionNo = this.readInt();
			this.DownLevel = this.readInt();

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
			bResult &= this.write(this.AxisNoArray[0]);
			bResult &= this.write(this.AxisNoArray[1]);
			bResult &= this.write(this.AxisNoArray[2]);
			bResult &= this.write(this.AxisNoArray[3]);
			bResult &= this.write(this.AxisCount);
			bResult &= this.write(this.SectionNo);
			bResult &= this.write(this.DownLevel);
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

			Db041_AspModelMemberFndSlab model2 = model as Db041_AspModelMemberFndSlab;
			if(model2 == null) {
				return bResult;
			}

			if(this.LayerNo != model2.LayerNo) {
				return bResult;
			}
			// The comparison is element by element in order, so {1,2,3,4} and {4,3,2,1} differ.
			if(!this.AxisNoArray.SequenceEqual( model2.AxisNoArray )) {
				return bResult;
			}
			if(this.AxisCount != model2.AxisCount) {
				return bResult;
			}
			if(this.SectionNo != model2.SectionNo) {
				return bResult;
			}
			if(this.DownLevel != model2.DownLevel) {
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
        public Db041_AspModelMemberFndSlab()
        {
		}
        #endregion
	}
}
