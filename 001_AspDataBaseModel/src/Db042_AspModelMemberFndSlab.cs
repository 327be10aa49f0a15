/*
 * Holds six integers, LayerNo, AxisIndex, three axis numbers and AxisNo: onRead reads them in that
 * order, onWrite writes them back on one line, and onEquals compares them field by field. Db116
 * and Db120 carry the same fields, but they also place DataType between the axes and AxisNo.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
	/// <summary>
	/// ASP計算データベース基礎構成線形モデル（010.090 基礎構成員データ(スラブ避け部材位置)）クラス
	/// </summary>
	public class Db042_AspModelMemberFndSlab : AspModelAbst
    {

		#region プロパティ
		/// <summary>
		/// 入力階番号モデルプロパティ
		/// </summary>
		public int LayerNo { get; set; }

		/// <summary>
		/// 辺番号モデルプロパティ
		/// </summary>
		public int AxisIndex { get; set; }

		/// <summary>
		/// 交差通り芯番号配列モデルプロパティ
		/// </summary>
		private int[] m_nAryNoAxis = null;
		/// <summary>
		/// Three slots, created on first access, so onRead can assign without setup and
		/// SequenceEqual never sees null.
		/// </summary>
		public int[] AxisNoArray { get { return m_nAryNoAxis ?? ( m_nAryNoAxis = new int[3] ); } }

        /// <summary>
        /// 通り芯番号モデルプロパティ
        /// </summary>
        public int AxisNo { get; set; }
        #endregion

        #region 派生クラスの実装
		/// <summary>
		/// 読込処理のabstractメソッド派生クラス実装
		/// </summary>
		/// <returns>読込結果</returns>
		protected override bool onRead()
		{
			bool bResult = true;

			// Read and write order: layer, AxisIndex, three axes, AxisNo.
			this.LayerNo = this.readInt();
			this.AxisIndex = this.readInt();
			this.AxisNoArray[0] = this.readInt();
			this.AxisNoArray[1] = this.readInt();
			this.AxisNoArray[2] = this.readInt();
			this.AxisNo = this.readInt();

			return bResult;
		}

		/// <summary>
		/// 書込処理のabstractメソッド派生クラス実装
		/// </summary>
		/// <returns>書込結果</returns>
		protected override bool onWrite()
		{
			bool bResult = true;
			// For LayerNo 1, AxisIndex 0, axes 3 4 5 and AxisNo 6 the line is ' 1 0 3 4 5 6'.
			bResult &= this.write(this.LayerNo);
			bResult &= this.write(this.AxisIndex);
			bResult &= this.write(this.AxisNoArray[0]);
			bResult &= this.write(this.AxisNoArray[1]);
			bResult &= this.write(this.AxisNoArray[2]);
			bResult &= this.write(this.AxisNo);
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

			Db042_AspModelMemberFndSlab model2 = model as Db042_AspModelMemberFndSlab;
			// A null or a different record class gives false before any field is compared.
			if(model2 == null) {
				return bResult;
			}

			if(this.LayerNo != model2.LayerNo) {
				return bResult;
			}
			if(this.AxisIndex != model2.AxisIndex) {
				return bResult;
			}
			if(!this.AxisNoArray.SequenceEqual( model2.AxisNoArray )) {
				return bResult;
			}
			if(this.AxisNo != model2.AxisNo) {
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
		public Db042_AspModelMemberFndSlab()
        {
		}
        #endregion
	}
}
