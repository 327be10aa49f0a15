/*
 * Holds one order row of four integers, with the member type kept as its integer value of
 * TypeMember. onRead and onWrite share the same field order, and equality depends on No alone.
 */
namespace AspDataBase.Model
{
    /// <summary>
    /// 【DB011】一般 オーダー（符号キュー）
    /// </summary>
    public  class Db011_AspModelOrder : AspModelAbst
    {
        /// <summary>
        /// 部材種別（列挙型）
        /// </summary>
        public AspModelAbst.TypeMember MemberType { get; set; }

        /// <summary>
        /// ｵｰﾀﾞｰ
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 注釈の符号（┣a┫の場合は"9999998"になる")
        /// </summary>
        public override int No { get; set; }

        /// <summary>
        /// 未使用
        /// </summary>
        public int Dummy { get; set; }


        /// <summary>
        /// 読込時
        /// </summary>
        protected override bool onRead()
        {
            var isSucceeded = true;

            // The cast does not check the integer against TypeMember's defined members, so an
            // undefined number is kept as is and written back unchanged.
            MemberType = (TypeMember)readInt();                 // 部材種別（列挙型）
            Order = readInt();                                  // ｵｰﾀﾞｰ
            No = readInt();                                     // 注釈の符号（┣a┫の場合は"9999998"になる")
            Dummy = readInt();                                  // 未使用
            return isSucceeded;
        }

        /// <summary>
        /// 書込時
        /// </summary>
        protected override bool onWrite()
        {
            var isResult = true;

            isResult &= write((int)MemberType);                 // 部材種別（列挙型）
            isResult &= write(Order);                           // ｵｰﾀﾞｰ
            isResult &= write(No);                              // 注釈の符号（┣a┫の場合は"9999998"になる")
            isResult &= write(Dummy);                           // 未使用
            // writeLf runs after the four values whether or not they were written successfully.
            writeLf();
            return isResult;
        }


        /// <summary>
        /// モデルが同値であるかを判定する(Equalsの同値判定のオーバーライド用)
        /// </summary>
        /// <param name="model">判定対象モデル</param>
        /// <returns>モデルが同値の場合はtrueを返却する。</returns>
        protected override bool onEquals(AspModelAbst model)
        {
            var isEquals = false;

            var mod = model as Db011_AspModelOrder;
            if (mod == null)
            {
                return isEquals;
            }

            // Only No is compared, so two rows with different MemberType, Order or Dummy but the
            // same No are equal.
            if (this.No != mod.No)
            {
                return isEquals;
            }

            isEquals = true;
            return isEquals;
        }
    }
}
