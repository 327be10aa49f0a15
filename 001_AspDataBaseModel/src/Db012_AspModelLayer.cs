/*
 * Holds one level record of three integers and a double. onRead reads them in the order Id,
 * FloorNo, Control, Position, onWrite writes them back on one line in the same order, and onEquals
 * compares all four. The class is also marked for serialization, with an XML root element named
 * Level.
 */
using System;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
	/// <summary>
	/// ASP計算データベース共通モデル（012.010 階情報）クラス
	/// </summary>
	[Serializable]
	[XmlRoot("Level")]
	public class Db012_AspModelLayer : AspModelAbst
	{
		#region プロパティ
		/// <summary>
		/// 階（基準高 ＋ オフセット量）を識別するための番号モデルプロパティ
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// 階数モデルプロパティ
		/// </summary>
		public int FloorNo { get; set; }

		/// <summary>
		/// 入力オフセット量又はレベルの指定モデルプロパティ
		/// </summary>
		public int Control { get; set; }

		/// <summary>
		/// 階高位置（オフセット量）モデルプロパティ
		/// </summary>
		public double Position { get; set; }
		#endregion

		#region 派生クラスの実装
		/// <summary>
		/// 読込処理のvirtualメソッドの実装
		/// </summary>
		/// <returns>読込結果</returns>
		protected override bool onRead()
        {
            bool bResult = true;

            // Three integer items come first, then one double; if the record ends early, the
            // missing fields become 0.
            this.Id = this.readInt();
            this.FloorNo = this.readInt();
            this.Control = this.readInt();
			this.Position = this.readDouble();

            return bResult;
		}

		/// <summary>
		/// 書込処理のvirtualメソッドの実装
		/// </summary>
		/// <returns>書込結果</returns>
		protected override bool onWrite()
        {
            bool bResult = true;
            bResult &= this.write(this.Id);
            bResult &= this.write(this.FloorNo);
            bResult &= this.write(this.Control);
			// For Id 1, FloorNo 2, Control 0 and Position 3500 the line is ' 1 2 0 3500'.
			bResult &= this.write(this.Position);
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

			Db012_AspModelLayer model2 = model as Db012_AspModelLayer;
			if(model2 == null) {
				return bResult;
			}

			if(this.Id != model2.Id) {
				return bResult;
			}
			if(this.FloorNo != model2.FloorNo) {
				return bResult;
			}
			if(this.Control != model2.Control) {
				return bResult;
			}
			// Position uses exact double equality, so values that differ only by rounding count as
			// different.
			if(this.Position != model2.Position) {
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
		public Db012_AspModelLayer()
        {
		}
        #endregion
	}
}
