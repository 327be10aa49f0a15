/*
 * Pairs a name string with a number in one record: onRead takes a string and then an integer,
 * onWrite emits them on one line as a quoted name and the number, and onEquals treats two
 * instances as equal when both values match.
 */
namespace AspDataBase.Model
{
	/// <summary>
	/// ASP計算データベース基礎構成線形モデル（010.010 基礎構成線形名）クラス
	/// </summary>
    public class Db007_AspModelNameAxis : AspModelAbst
    {
        #region プロパティ
        /// <summary>
        /// 情報名モデルプロパティ
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 計算区分モデルプロパティ
        /// </summary>
        public override int No { get; set; }
        #endregion

        #region 派生クラスの実装
        /// <summary>
        /// 読込処理のvirtualメソッド実装
        /// </summary>
        /// <returns>読込結果</returns>
        protected override bool onRead()
        {
            bool bResult = true;

            // The first item is read as text and the second as an integer; a record that holds
            // only a name leaves No at 0.
            this.Name = this.readString();
            this.No = this.readInt();

			return bResult;
        }

        /// <summary>
        /// 書込処理のvirtualメソッド実装
        /// </summary>
        /// <returns>書込結果</returns>
        protected override bool onWrite()
        {
            bool bResult = true;
            // For Name A1 and No 3 the line is ' "A1" 3'.
            bResult &= this.write(this.Name);
            bResult &= this.write(this.No);

            this.writeLf();

            return bResult;
        }

        /// <summary>
        /// 同値演算用のabstractメソッド派生クラス実装
        /// </summary>
        /// <returns>演算結果</returns>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bResult = false;

            // A null or any other record class gives false. Name is compared with string ==, which
            // is ordinal and treats two nulls as equal.
            Db007_AspModelNameAxis model2 = model as Db007_AspModelNameAxis;
            if(model2 == null)
            {
                return bResult;
            }

            if(this.Name != model2.Name)
            {
                return bResult;
            }
            if(this.No != model2.No)
            {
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
        public Db007_AspModelNameAxis()
    { }
        #endregion
    }
}
