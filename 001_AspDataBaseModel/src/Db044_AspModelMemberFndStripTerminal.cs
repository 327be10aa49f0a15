/*
 * Holds a strip end record of six integers: Layer, AxisNo, NumberAxisCross, NumberAxisAlong,
 * SizePosAlong and AngleSlope. onRead takes them in that order, onWrite writes them on one line in
 * the same order, and onEquals compares all six. The class is also marked for serialization, with
 * an XML root element named Foundation.
 */
using System;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
	/// <summary>
	/// ASP計算データベース基礎構成線形モデル（010.070 基礎構成員データ(ストリップ端部)）クラス
	/// </summary>
	[Serializable]
	[XmlRoot( "Foundation" )]
	public class Db044_AspModelMemberFndStripTerminal : AspModelAbst
	{
		#region クラス変数
		/// <summary>
		/// 階数を格納する変数
		/// </summary>
		private int m_nLayer = 0;

		/// <summary>
		/// 通り芯番号を格納する変数
		/// </summary>
		private int m_nNumberAxis = 0;

		/// <summary>
		/// 交差通り芯番号を格納する変数
		/// </summary>
		private int m_nNumberAxisCross = 0;

		/// <summary>
		/// 並行通り芯番号を格納する変数
		/// </summary>
		private int m_nNumberAxisAlong = 0;

		/// <summary>
		/// 通り芯間交点からの寸法位置を格納する変数
		/// </summary>
		private int m_nSizePosAlong = 0;

		/// <summary>
		/// スラブ勾配を格納する変数
		/// </summary>
		private int m_nAngleSlope = 0;
        #endregion

        #region クラスプロパティ
		/// <summary>
		/// 階数プロパティ
		/// </summary>
		public int Layer
		{
			// Each property reads and writes its own private field, and every field starts at 0.
			get { return m_nLayer; }
			set { m_nLayer = value; }
		}

		/// <summary>
		/// 通り芯番号プロパティ
		/// </summary>
		public int AxisNo
		{
			get { return m_nNumberAxis; }
			set { m_nNumberAxis = value; }
		}

		/// <summary>
		/// 交差通り芯番号プロパティ
		/// </summary>
		public int NumberAxisCross
		{
			get { return m_nNumberAxisCross; }
			set { m_nNumberAxisCross = value; }
		}

		/// <summary>
		/// 並行通り芯番号プロパティ
		/// </summary>
		public int NumberAxisAlong
		{
			get { return m_nNumberAxisAlong; }
			set { m_nNumberAxisAlong = value; }
		}

		/// <summary>
		/// 通り芯間交点からの寸法位置プロパティ
		/// </summary>
		public int SizePosAlong
		{
			get { return m_nSizePosAlong; }
			set { m_nSizePosAlong = value; }
		}

		/// <summary>
		/// スラブ勾配プロパティ
		/// </summary>
		public int AngleSlope
		{
			// AngleSlope is an int like every other field here, so it can only hold whole numbers.
			get { return m_nAngleSlope; }
			set { m_nAngleSlope = value; }
		}
        #endregion

        #region 派生クラスの実装
		/// <summary>
		/// 読込処理のabstractメソッド派生クラス実装
		/// </summary>
		/// <returns>読込結果</returns>
		protected override bool onRead()
		{
			bool bResult = true;

			// Six integers in a fixed order; missing items at the end of the record become 0.
			this.Layer = this.readInt();
			this.AxisNo = this.readInt();
			this.NumberAxisCross = this.readInt();
			this.NumberAxisAlong = this.readInt();
			this.SizePosAlong = this.readInt();
			this.AngleSlope = this.readInt();

			return bResult;
		}

		/// <summary>
		/// 書込処理のabstractメソッド派生クラス実装
		/// </summary>
		/// <returns>書込結果</returns>
		protected override bool onWrite()
		{
			bool bResult = true;

			// For Layer 1, AxisNo 2, NumberAxisCross 3, NumberAxisAlong 4, SizePosAlong 500 and
			// AngleSlope 0 the line is ' 1 2 3 4 500 0'.
			bResult &= this.write( this.Layer );
			bResult &= this.write( this.AxisNo );
			bResult &= this.write( this.NumberAxisCross );
			bResult &= this.write( this.NumberAxisAlong );
			bResult &= this.write( this.SizePosAlong );
			bResult &= this.write( this.AngleSlope );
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

			// The cast succeeds only for this class or a subclass of it; anything else, or null,
			// is unequal.
			Db044_AspModelMemberFndStripTerminal _model = model as Db044_AspModelMemberFndStripTerminal;
			if(_model == null) {
				return bResult;
			}

			if(this.Layer != _model.Layer) {
				return bResult;
			}
			if(this.AxisNo != _model.AxisNo) {
				return bResult;
			}
			if(this.NumberAxisCross != _model.NumberAxisCross) {
				return bResult;
			}
			if(this.NumberAxisAlong != _model.NumberAxisAlong) {
				return bResult;
			}
			if(this.SizePosAlong != _model.SizePosAlong) {
				return bResult;
			}
			if(this.AngleSlope != _model.AngleSlope) {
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
        public Db044_AspModelMemberFndStripTerminal()
        {
		}
        #endregion
	}
}
