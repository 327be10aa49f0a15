/*
 * Holds three integers, LayerNo, AlongLayerNo and FloorDownSize, which are read and written in
 * that order on one line. onEquals is not overridden, so Equals on these instances falls back to
 * the base comparison by reference.
 */
using System;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
	/// <summary>
	/// ASP計算データベース基礎構成線形モデル（010.040 基礎避け用床下げ）クラス
	/// </summary>
	[Serializable]
	[XmlRoot( "FloorDown" )]
	public class Db022_AspModelFloorDown : AspModelAbst
	{
		#region クラス変数
		/// <summary>
		/// 階数を格納する変数
		/// </summary>
		private int m_nNumberLayer = 0;

		/// <summary>
		/// 並行階数を格納する変数
		/// </summary>
		private int m_nNumberLayerAlong = 0;

		/// <summary>
		/// 床下げサイズを格納する変数
		/// </summary>
		private int m_nSizeFloorDown = 0;
        #endregion

        #region クラスプロパティ
		/// <summary>
		/// 階数プロパティ
		/// </summary>
		public int LayerNo
		{
			// The properties only wrap private fields that start at 0, so a fresh instance writes
			// ' 0 0 0'.
			get { return m_nNumberLayer; }
			set { m_nNumberLayer = value; }
		}

		/// <summary>
		/// 並行階数プロパティ
		/// </summary>
		public int AlongLayerNo
		{
			get { return m_nNumberLayerAlong; }
			set { m_nNumberLayerAlong = value; }
		}

		/// <summary>
		/// 床下げサイズプロパティ
		/// </summary>
		public int FloorDownSize
		{
			get { return m_nSizeFloorDown; }
			set { m_nSizeFloorDown = value; }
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

			// Exactly three integers are read; any further items in the record stay unread.
			this.LayerNo = this.readInt();
			this.AlongLayerNo = this.readInt();
			this.FloorDownSize = this.readInt();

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
			bResult &= this.write( this.AlongLayerNo );
			bResult &= this.write( this.FloorDownSize );
			// One line per record. The FloorDown root name applies only when the instance is
			// serialized with XmlSerializer.
			this.writeLf();

			return bResult;
		}
        #endregion

        #region コンストラクタ
		/// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public Db022_AspModelFloorDown()
        {
		}
        #endregion
	}
}
