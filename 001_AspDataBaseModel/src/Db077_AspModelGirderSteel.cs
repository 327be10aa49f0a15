/*
 * Holds a girder joint record of four integers: No, FrangeJointFigNo, WebJointFigNo and Clearance,
 * which are read in that order and written back on one line. onEquals decides equality on
 * Clearance and the two figure numbers.
 */
namespace AspDataBase.Model
{
    public class Db077_AspModelGirderSteel : AspModelAbst
    {
        #region プロパティ
        /// <summary>
        /// 通り芯番号モデルプロパティ
        /// </summary>
        public override int No { get; set; }

        /// <summary>
        /// フランジ継手図番号モデルプロパティ
        /// </summary>
        public int FrangeJointFigNo { get; set; }

        /// <summary>
        /// ウェブ継手図番号モデルプロパティ
        /// </summary>
        public int WebJointFigNo { get; set; }

        /// <summary>
        /// 継手隙間モデルプロパティ
        /// </summary>
        public int Clearance { get; set; }
        #endregion

        #region 派生クラスの実装
        /// <summary>
        /// 読込処理のvirtualメソッド実装
        /// </summary>
        /// <returns>読込結果</returns>
        protected override bool onRead()
        {
            bool bResult = true;

            // No comes first and is kept, because this class overrides No with a stored property;
            // the base No would discard it.
            this.No = this.readInt();
            this.FrangeJointFigNo = this.readInt();
            this.WebJointFigNo = this.readInt();
            this.Clearance = this.readInt();

            return bResult;
        }

        /// <summary>
        /// 書込処理のvirtualメソッド実装
        /// </summary>
        /// <returns>書込結果</returns>
        protected override bool onWrite()
        {
            bool bResult = true;
            // For No 2, FrangeJointFigNo 1, WebJointFigNo 4 and Clearance 10 the line is ' 2 1 4
            // 10'.
            bResult &= this.write(this.No);
            bResult &= this.write(this.FrangeJointFigNo);
            bResult &= this.write(this.WebJointFigNo);
            bResult &= this.write(this.Clearance);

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

            Db077_AspModelGirderSteel model2 = model as Db077_AspModelGirderSteel;
            if(model2 == null)
            {
                return bResult;
            }

            // Clearance is checked first, then the two figure numbers, stopping at the first
            // mismatch; No is not compared, so instances that differ only in No are equal.
            if(this.Clearance != model2.Clearance)
            {
                return bResult;
            }
            if(this.FrangeJointFigNo != model2.FrangeJointFigNo)
            {
                return bResult;
            }
            if(this.WebJointFigNo != model2.WebJointFigNo)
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
        public Db077_AspModelGirderSteel()
        { }
        #endregion
    }
}
