/*
 * Holds a steel girder record of four integers: No, WebPositon, OffsetX and OffsetY. onRead takes
 * them in that order, and onWrite writes them on one line in the same order. onEquals decides
 * equality on WebPositon, OffsetX and OffsetY.
 */
namespace AspDataBase.Model
{
    public class Db075_AspModelGirderSteel : AspModelAbst
    {
        #region プロパティ
        /// <summary>
        /// 通り芯番号モデルプロパティ
        /// </summary>
        public override int No { get; set; }

        /// <summary>
        /// ウェブ偏芯位置モデルプロパティ
        /// </summary>
        public int WebPositon { get; set; }

        /// <summary>
        /// 水平方向偏芯量モデルプロパティ
        /// </summary>
        public int OffsetX { get; set; }

        /// <summary>
        /// 鉛直方向偏芯量モデルプロパティ
        /// </summary>
        public int OffsetY { get; set; }
        #endregion

        #region 派生クラスの実装
        /// <summary>
        /// 読込処理のvirtualメソッド実装
        /// </summary>
        /// <returns>読込結果</returns>
        protected override bool onRead()
        {
            bool bResult = true;

            // No comes first; because this class overrides No with a stored property, the value is
            // kept instead of being dropped by the base setter.
            this.No = this.readInt();
            this.WebPositon = this.readInt();
            this.OffsetX = this.readInt();
            this.OffsetY = this.readInt();

            return bResult;
        }

        /// <summary>
        /// 書込処理のvirtualメソッド実装
        /// </summary>
        /// <returns>書込結果</returns>
        protected override bool onWrite()
        {
            bool bResult = true;
            // For No 3, WebPositon 0, OffsetX 50 and OffsetY -25 the line is ' 3 0 50 -25'.
            bResult &= this.write(this.No);
            bResult &= this.write(this.WebPositon);
            bResult &= this.write(this.OffsetX);
            bResult &= this.write(this.OffsetY);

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

            Db075_AspModelGirderSteel model2 = model as Db075_AspModelGirderSteel;
            if (model2 == null)
            {
                return bResult;
            }

            // The fields are checked in the order OffsetX, OffsetY, WebPositon, and the first
            // difference returns false; No is not among them, so two instances that differ only in
            // No compare equal.
            if (this.OffsetX != model2.OffsetX)
            {
                return bResult;
            }
            if (this.OffsetY != model2.OffsetY)
            {
                return bResult;
            }
            if (this.WebPositon != model2.WebPositon)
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
        public Db075_AspModelGirderSteel()
        { }
        #endregion

    }
}
