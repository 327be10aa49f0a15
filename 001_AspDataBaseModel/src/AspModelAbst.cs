/*
 * Base for the record models. Read flattens the rows and items of one stored record into a single
 * item list, then hands control to the derived onRead, which takes values off in order through
 * readString, readInt and readDouble. Write keeps the target writer and flag, then calls the
 * derived onWrite, which emits space-separated text through the write overloads and writeLf. The
 * iterator is state shared between Read and the read helpers, and the writer is shared between
 * Write and the write helpers, so those helpers work only after Read or Write has set them. Equals
 * passes the comparison to a per-class onEquals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using static DordeVex.Framework.ObviVo;
using Microsoft.Practices.Prism.Logging;

namespace AspDataBase.Model
{
    /// <summary>
    /// ASP計算データベーステーブル基底クラス
    /// </summary>
	public class AspModelAbst
    {
        #region クラス変数
        /// <summary>
        /// データベース格納原本データ項目イテレータ
        /// </summary>
        private IEnumerator<AspInfItem> m_iter = null;

        /// <summary>
        /// テキスト出力ファイル書込用オブジェクト
        /// </summary>
        private StreamWriter m_sw = null;

        /// <summary>
        /// データベース格納原本データ項目リスト
        /// </summary>
        private AspLstItem m_lstItem = null;
        #endregion

        #region 列挙型
        /// <summary>
        /// 部材種別
        /// </summary>
        public enum TypeMember : int
        {
            /// <summary>
            /// Every member has an explicit value, so reordering the list changes no stored number;
            /// casting an int with no matching member still gives a TypeMember value rather than an
            /// error.
            /// </summary>
            Null = 0,
            Column = 10,
            StudBold = 17,
            ColumnJoint = 18,
            AnchorBold = 19,
            Girder = 20,
            Beam = 21,
            GirderFnd = 22,
            BeamFnd = 23,
            GirderJoint = 28,
            Brace = 30,
            Slab = 40,
            SlabFnd = 41,
            Wall = 50,
            WallOpen = 51,
            FootingFnd = 60,
            Pile = 61,
            StripFnd = 70,
            Parapet = 80,
            Stairs = 90,
            Room = 100,
            Lumber = 110,
            Joint = 111,
            Board = 120,
            Steel = 130,
            LocalPile = 100,
            // 断面名（fDB10）の断面種別：既存の部材種別に当たらないため番号を空きに置く
            SRC = 24,
            RC_BRACE = 31,
            H形鋼 = 131,
            C形鋼 = 132,
            Ｌ形鋼 = 133,
            T形鋼 = 134,
            鋼箱 = 135,
        }
        #endregion

        #region 仮想プロパティ
        /// <summary>
        /// 番号モデルプロパティ
        /// </summary>
        public virtual int No
        {
            // The base getter returns 0 and the setter discards the value; subclasses that
            // override No, as Db007, Db075 and Db077 do, actually store it.
            get { return 0; }
            set { }
        }

        /// <summary>
        /// 標準値適用判別フラグ（true=標準値,false=計算書記入値)
        /// </summary>
        public bool IsDefault { get; set; }
        #endregion

        #region プロパティ
		/// <summary>
		/// データベース格納原本データ項目リストプロパティ
		/// </summary>
		protected AspLstItem itemList { get { return m_lstItem ?? (m_lstItem = new AspLstItem()); } }

        /// <summary>
        /// ストリーム終端判定フラグプロパティ
        /// </summary>
        protected bool isEor { get; set; }

		/// <summary>
		/// 配線モデルデータ作成に使用するか判定するフラグプロパティ
		/// </summary>
		protected bool isApiRecord { get; set; }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// 読込メソッド
        /// </summary>
        /// <param name="infRecord">データベース格納原本レコードオブジェクト</param>
        /// <returns>読込結果</returns>
        public bool Read(AspInfRecord infRecord)
        {
            // Every item of every row is appended to itemList in row order, so row boundaries are
            // lost and onRead sees one flat sequence: rows of 3 and 2 items give onRead 5 values
            // in that order.
            foreach(AspInfRow row in infRecord)
            {
                foreach(AspInfItem item in row)
                {
                    itemList.Add(item);
                }
            }

            // The enumerator starts before the first item, so the first read call's MoveNext lands
            // on item 0; onRead must not run before this assignment, because the read helpers use
            // m_iter.
            m_iter = itemList.GetEnumerator();

			// Read reports whatever the derived onRead returns; the base onRead returns true.
			return this.onRead();
        }

        /// <summary>
        /// 書込メソッド
        /// </summary>
        /// <param name="sw">書込テキストファイルオブジェクト</param>
        /// <returns>書込結果</returns>
		public bool Write( StreamWriter sw, bool bApiRecord )
        {
            // All write helpers use m_sw, so it must be set before onWrite runs; with a null
            // writer each helper catches the resulting exception, logs it and returns false.
            m_sw = sw;
			this.isApiRecord = bApiRecord;

            return this.onWrite();
        }

        public AspModelAbst ShallowCopy()
        {
            // MemberwiseClone copies fields one level deep, so the copy shares m_lstItem, m_iter,
            // m_sw and any arrays a subclass holds (AxisNoArray, for example); changing an element
            // through one instance shows in the other.
            return (AspModelAbst)this.MemberwiseClone();
        }

        /// <summary>
        /// 同値演算のvirtualメソッド
        /// </summary>
        /// <param name="model">演算対象クラス</param>
        /// <returns>派生クラスにて実装</returns>
        protected virtual bool onEquals(AspModelAbst model)
        {
            //各Modelクラスで派生先を実装
            object o = model;
            // Casting to object selects Object.Equals(object), which this class does not override,
            // so the default is reference identity; passing model directly would select
            // Equals(AspModelAbst) and loop back into onEquals.
            return this.Equals(o);
        }
        #endregion

        #region 派生クラスのvirtualメソッド
        /// <summary>
        /// 読込処理のvirtualメソッド
        /// </summary>
        /// <returns>派生クラスにて実装</returns>
        protected virtual bool onRead()
        {
            // The default consumes no items, so a subclass without an override reads nothing and
            // Read still reports success.
            return true;
        }

        /// <summary>
        /// 書込処理のvirtualメソッド
        /// </summary>
        /// <returns>派生クラスにて実装</returns>
        protected virtual bool onWrite()
        {
            // The default writes nothing, not even a line break, and Write reports success.
            return true;
        }
        #endregion

        #region クラスの実装
        /// <summary>
        /// 同値演算処理本体
        /// </summary>
        /// <param name="model">演算対象クラス</param>
        /// <returns>演算結果</returns>
        public bool Equals(AspModelAbst model)
        {
            // The result comes from the most-derived onEquals, so a subclass without an override
            // compares by reference.
            return onEquals(model);
        }
        #endregion

        #region 格納データ読込判別実装メソッド
        /// <summary>
        /// 文字列データ読込メソッド
        /// </summary>
        /// <returns>読込データ</returns>
        protected string readString()
        {
            //ストリーム終端判定
            string strResult = String.Empty;
            // isEor is set first and cleared only after a successful MoveNext, so once the items
            // run out it stays true and the call returns an empty string; it reflects only the
            // most recent read.
            this.isEor = true;

            if( m_iter.MoveNext() )
            {
                strResult = m_iter.Current.GetStringValue();
                this.isEor = false;
            }

            return strResult;
        }

        /// <summary>
        /// 整数データ読込メソッド
        /// </summary>
        /// <returns>読込データ</returns>
        protected int readInt()
        {
            //ストリーム終端判定
            int nResult = 0;
            // Past the end this returns 0 with isEor true, so a record shorter than onRead expects
            // fills its remaining fields with 0 instead of failing.
            this.isEor = true;

            if( m_iter.MoveNext() )
            {
                nResult = m_iter.Current.GetIntValue();
                this.isEor = false;
            }

            return nResult;
        }

        /// <summary>
        /// 浮動小数点データ読込メソッド
        /// </summary>
        /// <returns>読込データ</returns>
        protected double readDouble()
        {
            //ストリーム終端判定
            double rResult = 0;
            // Past the end this gives 0.0; converting the item to a double is left to the item's
            // GetDoubleValue.
            this.isEor = true;

            if(m_iter.MoveNext())
            {
                rResult = m_iter.Current.GetDoubleValue();
                this.isEor = false;
            }

            return rResult;
        }
        #endregion

        #region データ書込実装メソッド
        /// <summary>
        /// 整数データ書込実装メソッド
        /// </summary>
        /// <param name="nValue">書込データ</param>
        /// <returns>書込演算結果</returns>
        protected bool write( int nValue )
        {
            bool bResult = true;
            try
            {
                // A single space goes before each value, so each line begins with a space: writing
                // 5 and then 7 gives ' 5 7'.
                m_sw.Write( " " );
                m_sw.Write( nValue );
            }
            catch( Exception ex )
            {
                // A failed write is logged and returned as false rather than thrown, so callers
                // see the failure only through the return value.
                SystemLog.Log( "||AspModelAbst.write: 書込エラー\t" + ex.Message + "||", Category.Exception, Priority.Low );
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// 浮動小数点データ書込実装メソッド
        /// </summary>
        /// <param name="rValue">書込データ</param>
        /// <returns>書込演算結果</returns>
        protected bool write( double rValue )
        {
            bool bResult = true;
            try
            {
                m_sw.Write( " " );
                m_sw.Write( rValue );
            }
            catch( Exception ex )
            {
                SystemLog.Log( "||AspModelAbst.write: 書込エラー\t" + ex.Message + "||", Category.Exception, Priority.Low );
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// 文字列情報データ行書込実装メソッド
        /// </summary>
        /// <param name="strValue">書込データ</param>
        /// <returns>書込演算結果</returns>
        protected bool write( string strValue )
        {
            bool bResult = true;
            try
            {
                // The text goes out unchanged between two double quotes: 'AB' becomes ' "AB"' and
                // an empty string becomes ' ""'.
                m_sw.Write(" \"");
                m_sw.Write(strValue);
                m_sw.Write("\"");
            }
            catch( Exception ex )
            {
                SystemLog.Log( "||AspModelAbst.write: 書込エラー\t" + ex.Message + "||", Category.Exception, Priority.Low );
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// 改行出力
        /// </summary>
        /// <returns>改行出力結果</returns>
        protected bool writeLf()
        {
            bool bResult = true;
            try
            {
                // This ends the current output line; each derived onWrite decides where its lines
                // break.
                m_sw.WriteLine();
            }
            catch( Exception ex )
            {
                SystemLog.Log( "||AspModelAbst.writeLf: 書込エラー\t" + ex.Message + "||", Category.Exception, Priority.Low );
                bResult = false;
            }

            return bResult;
        }
        #endregion
    }
}
