/*
 * Holds a steel girder section record: a section number, a frame number, a boundary condition,
 * five axis numbers and one further axis number. onRead reads all nine integers in one sequence.
 * onWrite splits them over two lines, the first three on one line and the six axis values on the
 * next, and negates No when isApiRecord is set. onEquals compares every field except No.
 */
using System;
using System.Linq;

namespace AspDataBase.Model
{
    /// <summary>
    /// 断面・鉄骨梁・fDB64
    /// </summary>
    public class Db064_AspModelSectionGirder : AspModelAbst
    {
        /// <summary>
        /// Five axis numbers, created lazily by AxisNoArray and filled by onRead in the order noted
        /// there.
        /// </summary>
        private int[] m_aryNoAxis = null;     // ｼｽﾃﾑ軸
        #region - property -
        /// <summary>
        /// ﾌﾚｰﾑ番号[Property]
        /// </summary>
        public int FloorNo
        {
            get;
            set;
        }
        /// <summary>
        /// 断面名[Property]
        /// </summary>
        public override int No
        {
            get;
            set;
        }
        /// <summary>
        /// 境界条件[Property]
        /// </summary>
        public int Condition
        {
            get;
            set;
        }
        /// <summary>
        /// ｼｽﾃﾑ軸[Property]
        /// </summary>
        public int[] AxisNoArray
        {
            get
            {
                if (m_aryNoAxis == null)
                {
                    m_aryNoAxis = new int[5];
                }
                return m_aryNoAxis;
            }

        }
        /// <summary>
        /// ｼｽﾃﾑ軸[Property]
        /// </summary>
        public int AxisNo
        {
            get;
            set;
        }
        #endregion

        #region - Override -
        /// <summary>
        /// datには既にファイルポインタがレコード先頭の状態で来ます [Override]
        /// </summary>
        protected override bool onRead()
        {
            bool bRet = true;

            No =                        readInt();          // 断面名
            FloorNo =                   readInt();          // ﾌﾚｰﾑ番号
            Condition =                 readInt();          // 境界条件

            // ｼｽﾃﾑ軸名
            AxisNoArray[0] = readInt();     // 変曲点軸
            AxisNoArray[1] = readInt();     // 開始端部
            AxisNoArray[2] = readInt();     // 終了端部
            AxisNoArray[3] = readInt();     // φｼﾌﾄ軸
            AxisNoArray[4] = readInt();     // 上下層φｼﾌﾄ軸

            // The sixth axis value is held apart from the array even though it follows directly
            // after it in the record.
            AxisNo =                    readInt();          // ｼｽﾃﾑ軸
            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onWrite()
        {
            bool bRet = true;

            // With isApiRecord set, the section number is written negated, so 5 becomes -5; onRead
            // takes the value as it reads it.
            bRet &= write((isApiRecord) ? (-No) : (No));   // 断面名
            bRet &= write(FloorNo);         // ﾌﾚｰﾑ番号
            bRet &= write(Condition);           // 境界条件

            // Breaks the line after the first three fields, so the record spans two lines in the
            // order onRead consumes them.
            writeLf();

            bRet &= write(AxisNoArray[0]);       // 変曲点軸
            bRet &= write(AxisNoArray[1]);       // 開始端部
            bRet &= write(AxisNoArray[2]);       // 終了端部
            bRet &= write(AxisNoArray[3]);       // φｼﾌﾄ軸
            bRet &= write(AxisNoArray[4]);       // 上下層φｼﾌﾄ軸
            bRet &= write(AxisNo);            // ｼｽﾃﾑ軸


            // Ends the second line after the six axis values.
            writeLf();
            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            Db064_AspModelSectionGirder model_ = model as Db064_AspModelSectionGirder;
            if (model_ == null)
            {
                return bRet;
            }
            // No is left out, so two girders with the same axis, condition and frame data are
            // equal.
            if (AxisNo != model_.AxisNo)
            {
                return bRet;
            }
            if (AxisNoArray.SequenceEqual(model_.AxisNoArray) == false)
            {
                return bRet;
            }
            if (Condition != model_.Condition)
            {
                return bRet;
            }
            if (FloorNo != model_.FloorNo)
            {
                return bRet;
            }
            bRet = true;
            return bRet;
        }
        #endregion
    }
}
