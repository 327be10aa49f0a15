/*
 * Holds an earth cover record: a section number, a placement type, a distance from the lower edge,
 * a cover height and a cover length. onRead and onWrite move the five integers in that order on
 * one line. onEquals compares every field except No.
 */
using System;

namespace AspDataBase.Model
{
    /// <summary>
    /// 土被り設定・fDB93
    /// </summary>
    public class Db093_AspModelSectionEarth : AspModelAbst
    {
        #region - params -
            /// <summary>
            /// 断面番号 [Override]
            /// </summary>
            public override int No
            {
                get;
                set;
            }
            /// <summary>
            /// 配置区分
            /// </summary>
            public int Type
            {
                get;
                set;
            }
            /// <summary>
            /// 下縁からの距離
            /// </summary>
            public int ConcreteThick
            {
                get;
                set;
            }
            /// <summary>
            /// 土被り高さ
            /// </summary>
            public int Thick
            {
                get;
                set;
            }
            /// <summary>
            /// 長さ
            /// </summary>
            public int Length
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

                // The field order must match onWrite, because values are taken by position.
                No =                            readInt();          // 断面名の番号
                Type =                          readInt();          // 土被り配置区分
                ConcreteThick =                 readInt();          // 下縁からの距離
                Thick =                         readInt();          // 高さ(=土被り高さ)
                Length =                        readInt();          // 長さ(=土被り長さ)

                return bRet;
            }
            /// <summary>
            /// [Override]
            /// </summary>
            protected override bool onWrite()
            {
                bool bRet = true;

                // No is written unchanged; this record has no sign handling for API records.
                bRet &= write(No);              // 断面名の番号
                bRet &= write(Type);            // 土被り配置区分
                bRet &= write(ConcreteThick);   // 下縁からの距離
                bRet &= write(Thick);           // 高さ(=土被り高さ)
                bRet &= write(Length);          // 長さ(=土被り長さ)

                // Ends the line after the five values.
                writeLf();
                return bRet;
            }
            /// <summary>
            /// [Override]
            /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            Db093_AspModelSectionEarth model_ = model as Db093_AspModelSectionEarth;
            if (model_ == null)
            {
                return bRet;
            }
            // No is not compared, so the same cover settings under another section number are
            // equal.
            if (Type != model_.Type)
            {
                return bRet;
            }
            if (ConcreteThick != model_.ConcreteThick)
            {
                return bRet;
            }
            if (Thick != model_.Thick)
            {
                return bRet;
            }
            if (Length != model_.Length)
            {
                return bRet;
            }
            bRet = true;
            return bRet;
        }
        #endregion
    }
}
