/*
 * Holds an opening reinforcement record: a section number, an opening size, three bar sizes, three
 * bar counts and a mesh setting. onRead and onWrite move these nine integers in that order on one
 * line. onEquals compares all of them except No.
 */
using System;
using System.Linq;

namespace AspDataBase.Model
{
    /// <summary>
    /// 断面・開口補強筋・fDB86
    /// </summary>
    public class Db086_AspModelSectionOpenBar : AspModelAbst
    {
        /// <summary>
        /// Three bar sizes, created lazily by BarNoArray.
        /// </summary>
        private int[] m_nAryNoBar;
        /// <summary>
        /// Three bar counts, read right after the three sizes and created lazily by BarCountArray.
        /// </summary>
        private int[] m_nArrayCountBar;


        #region - property -
        /// <summary>
        /// 断面名の番号 [Override]
        /// </summary>
        public override int No { get; set; }

        /// <summary>
        /// 開口径[Property]
        /// </summary>
        public int MaxThick { get; set; }
        /// <summary>
        /// 補強筋径[Property]
        /// </summary>
        public int[] BarNoArray
        {
            get
            {
                if (m_nAryNoBar == null)
                {
                    m_nAryNoBar = new int[3];
                }
                return m_nAryNoBar;
            }
        }
        /// <summary>
        /// 補強筋径1本数[Property]
        /// </summary>
        public int[] BarCountArray
        {
            get
            {
                if (m_nArrayCountBar == null)
                {
                    m_nArrayCountBar = new int[3];
                }
                return m_nArrayCountBar;
            }
        }
        /// <summary>
        /// メッシュ配置果[Property]
        /// </summary>
        public int Mesh { get; set; }
        #endregion


        #region - Override Method -
        /// <summary>
        /// datには既にファイルポインタがレコード先頭の状態で来ます [Override]
        /// </summary>
        protected override bool onRead()
        {
            bool bRet = true;

            // All nine values are integers; the sizes are read as a block of three before the
            // counts, not interleaved with them.
            No = readInt();
            MaxThick = readInt();

            BarNoArray[0] = readInt();
            BarNoArray[1] = readInt();
            BarNoArray[2] = readInt();

            BarCountArray[0] = readInt();
            BarCountArray[1] = readInt();
            BarCountArray[2] = readInt();

            Mesh = readInt();

            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onWrite()
        {
            bool bRet = true;

            // No is written as stored, with no sign change for API records.
            bRet &= write(No);
            bRet &= write(MaxThick);

            bRet &= write(BarNoArray[0]);
            bRet &= write(BarNoArray[1]);
            bRet &= write(BarNoArray[2]);

            bRet &= write(BarCountArray[0]);
            bRet &= write(BarCountArray[1]);
            bRet &= write(BarCountArray[2]);

            bRet &= write(Mesh);

            // Ends the record after the nine values.
            writeLf();
            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            Db086_AspModelSectionOpenBar model_ = model as Db086_AspModelSectionOpenBar;
            if (model_ == null)
            {
                return bRet;
            }
            // No is not compared, so equal opening and bar data make records equal across section
            // numbers.
            if (MaxThick != model_.MaxThick)
            {
                return bRet;
            }
            if (BarNoArray.SequenceEqual(model_.BarNoArray) == false)
            {
                return bRet;
            }
            if (BarCountArray.SequenceEqual(model_.BarCountArray) == false)
            {
                return bRet;
            }
            // Mesh is checked last, after both arrays.
            if (Mesh != model_.Mesh)
            {
                return bRet;
            }
            bRet = true;
            return bRet;
        }
        #endregion
    }
}
