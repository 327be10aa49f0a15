/*
 * Holds a joint record for a section number, with two flange joint data numbers and two web joint
 * data numbers. onRead reads the five integers in order. onWrite writes them back and negates the
 * section number when isApiRecord is set. onEquals compares only the two arrays.
 */
using System;
using System.Linq;

namespace AspDataBase.Model
{
    /// <summary>
    /// 断面・ﾌﾚｰﾑ継手・fDB50
    /// </summary>
    public class Db050_AspModelSectionColumn : AspModelAbst
    {
        /// <summary>
        /// Two flange joint data numbers, created lazily by FrangeJointFigNoArray.
        /// </summary>
        private int[] m_nAryNoJointFrange;
        /// <summary>
        /// Two web joint data numbers, created lazily by WebJointFigNoArray.
        /// </summary>
        private int[] m_nAryNoJointWeb;

        #region - property -
        /// <summary>
        /// 断面名の番号 [Override]
        /// </summary>
        public override int No { get; set; }

        /// <summary>
        /// 継手曲げﾃﾞｰﾀNo.(ﾌﾗﾝｼﾞ)[Property]
        /// </summary>
        public int[] FrangeJointFigNoArray
        {
            get
            {
                if (m_nAryNoJointFrange == null)
                {
                    m_nAryNoJointFrange = new int[2];
                }
                return m_nAryNoJointFrange;
            }
        }

        /// <summary>
        /// 継手曲げﾃﾞｰﾀNo.(ｳｪﾌﾞ)[Propeerty]
        /// </summary>
        public int[] WebJointFigNoArray
        {
            get
            {
                if (m_nAryNoJointWeb == null)
                {
                    m_nAryNoJointWeb = new int[2];
                }
                return m_nAryNoJointWeb;
            }
        }

        /// <summary>
        /// 継手ｸﾘｱﾗﾝｽ[Property]
        /// </summary>
        public int Clearance{ get; set; }
        #endregion

        #region - Override Method -
        /// <summary>
        /// datには既にファイルポインタがレコード先頭の状態で来ます [Override]
        /// </summary>
        protected override bool onRead()
        {
            bool bRet = true;

            // No is read as stored; a value written with isApiRecord arrives here negative and its
            // sign is not changed.
            No =                         readInt();             // 断面名の番号
            FrangeJointFigNoArray[0] =   readInt();             // 継手曲げﾃﾞｰﾀNo.(ﾌﾗﾝｼﾞ)
            FrangeJointFigNoArray[1] =   readInt();
            WebJointFigNoArray[0] =      readInt();             // 継手曲げﾃﾞｰﾀNo.(ｳｪﾌﾞ)
            WebJointFigNoArray[1] =      readInt();

            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onWrite()
        {
            bool bRet = true;

            // When isApiRecord is true the number is written negated, so No 12 becomes -12;
            // otherwise it is written unchanged.
            bRet &= write((isApiRecord) ? (-No) : (No));
            bRet &= write(FrangeJointFigNoArray[0]);
            bRet &= write(FrangeJointFigNoArray[1]);
            bRet &= write(WebJointFigNoArray[0]);
            bRet &= write(WebJointFigNoArray[1]);

            // Ends the record after the five values.
            writeLf();
            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            Db050_AspModelSectionColumn model_ = model as Db050_AspModelSectionColumn;
            if (model_ == null)
            {
                return bRet;
            }
            // No is not compared, so matching joint numbers make two records equal whatever their
            // section numbers.
            if (FrangeJointFigNoArray.SequenceEqual(model_.FrangeJointFigNoArray) == false)
            {
                return bRet;
            }
            if (WebJointFigNoArray.SequenceEqual(model_.WebJointFigNoArray) == false )
            {
                return bRet;
            }
            bRet = true;
            return bRet;
        }
        #endregion
    }
}
