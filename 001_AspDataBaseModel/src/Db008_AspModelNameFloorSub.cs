/*
 * Holds a span name record of a name and a number, read and written as a string followed by an
 * integer. onEquals compares only the number, so two records with different names but the same
 * number are equal.
 */
namespace AspDataBase.Model
{
    /// <summary>
    /// スパン名・fDB8
    /// </summary>
    public class Db008_AspModelNameFloorSub : AspModelAbst
    {
        /// <summary>
        /// Backs Name; null until it is set or read.
        /// </summary>
        private string m_strName;    // ｽﾊﾟﾝ名
        #region - params -
            /// <summary>
            /// ｽﾊﾟﾝ名 [Property]
            /// </summary>
            public string Name
            {
                get { return m_strName; }
                set { m_strName = value; }
            }
            /// <summary>
            /// No. [Override]
            /// </summary>
            public override int No
            {
                get;
                set;
            }
        #endregion

        #region - Override -
            /// <summary>
            /// [Override]
            /// </summary>
            protected override bool onRead()
            {
                bool bRet = true;

                // Name comes before No in the record, the reverse of the property order, and
                // onWrite keeps the same sequence.
                Name = readString();    // ｽﾊﾟﾝ名
                No = readInt();         // 番号

                return bRet;
            }
            /// <summary>
            /// [Override]
            /// </summary>
            protected override bool onWrite()
            {
                bool bRet = true;

                bRet &= write(Name);    // ｽﾊﾟﾝ名
                // Each write result is ANDed in, so a failed write makes the method return false.
                bRet &= write(No);      // 番号

                writeLf();
                return bRet;
            }
            /// <summary>
            /// [Override]
            /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            Db008_AspModelNameFloorSub model_ = model as Db008_AspModelNameFloorSub;
            if (model_ == null)
            {
                return bRet;
            }
            // Name is not compared; equality rests on No alone.
            if (No != model_.No)
            {
                return bRet;
            }
            bRet = true;
            return bRet;
        }
        #endregion 
    }
}
