/*
 * Holds a section name record of a name, a member type and a number, read and written in that
 * order. The member type travels as an integer that is cast to and from TypeMember. onEquals
 * compares only the number, so name and member type do not affect equality.
 */
namespace AspDataBase.Model
{
        /// <summary>
        /// 断面名・fDB10
        /// </summary>
        public class Db010_AspModelNameSection : AspModelAbst
        {
            #region - param -
                /// <summary>
                /// 断面名 [Property]
                /// </summary>
                public string Name
                {
                    get;
                    set;
                }

                /// <summary>
                /// 部材種別 [Property]
                /// </summary>
                public TypeMember MemberType
                {
                    get;
                    set;
                }

                /// <summary>
                /// 断面名の番号 [Override]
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
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            Db010_AspModelNameSection model_ = model as Db010_AspModelNameSection;
            if (model_ == null)
            {
                return bRet;
            }
            // Name and MemberType are ignored, so records with the same number compare equal.
            if (No != model_.No)
            {
                return bRet;
            }
            bRet = true;
            return bRet;
        }
            /// <summary>
            /// [Override]
            /// </summary>
            protected override bool onRead()
            {
                bool bRet = true;

                Name = readString();    // 断面名
                // The cast is unchecked, so an integer outside the enum's defined values is kept
                // as it is.
                MemberType = (TypeMember)readInt();   // 部材種別
                No = readInt();         // 断面名の番号
                return bRet;
            }
            /// <summary>
            /// [Override]
            /// </summary>
            protected override bool onWrite()
            {
                bool bRet = true;

                bRet &= write(Name);            // 断面名
                // Cast back to int so the stored value round-trips through onRead.
                bRet &= write((int)MemberType); // 部材種別
                bRet &= write(No);              // 断面名の番号

                // Ends the record after its three fields.
                writeLf();
                return bRet;
            }
            #endregion 
        }
}
