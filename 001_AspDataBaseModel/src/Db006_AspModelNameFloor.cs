/*
 * Holds a level name record made of a frame name, a number and a second name, serialized as
 * string, integer, string in that order. onEquals matches records by number alone, so the names
 * play no part in equality.
 */
namespace AspDataBase.Model
{
    /// <summary>
    /// レベル名・fDB6
    /// </summary>
    public class Db006_AspModelNameFloor : AspModelAbst
    {
        /// <summary>
        /// Backs Name; null until it is set or read.
        /// </summary>
        private string m_strName;        // ﾌﾚｰﾑ名
        private string m_strMName;       // 鋼ﾗﾝｶﾞ-(上下支点)名
        #region - params -
            public string Name
            {
                get { return m_strName; }
                set { m_strName = value; }
            }public string MName
            {
                get { return m_strMName; }
                set { m_strMName = value; }
            }
        #endregion

        #region - override -
            /// <summary>
            /// 番号 [Override]
            /// </summary>
            public override int No
            {
                get;
                set;
            }
            /// <summary>
            /// [Override]
            /// </summary>
            protected override bool onRead()
            {
                bool bRet = true;

                // The number sits between the two strings in the record, so this order must match
                // onWrite exactly.
                Name = readString();    // ﾌﾚｰﾑ名
                No = readInt();         // 番号
                MName = readString();   // 鋼ﾗﾝｶﾞ-(上下支点)名
                return bRet;
            }
            /// <summary>
            /// [Override]
            /// </summary>
            protected override bool onWrite()
            {
                bool bRet = true;

                // Each write result is ANDed in, so any failed write makes the method return
                // false.
                bRet &= write(Name);    // ﾌﾚｰﾑ名
                bRet &= write(No);      // 番号
                bRet &= write(MName);   // 鋼ﾗﾝｶﾞ-(上下支点)名

                // Closes the record's line after its three fields.
                writeLf();
                return bRet;
            }
            /// <summary>
            /// [Override]
            /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            Db006_AspModelNameFloor model_ = model as Db006_AspModelNameFloor;
            if (model_ == null)
            {
                return bRet;
            }
            // Only No decides equality; records with different Name or MName values still compare
            // equal.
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
