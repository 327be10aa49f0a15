/*
 * Holds a pile section record: a start position number, a construction method and a kind, then
 * four groups of three integers. The groups are joint counts, tip data, lengths and bar part
 * numbers. onRead reads all fifteen integers in one sequence. onWrite spreads them over three
 * lines and negates No when isApiRecord is set: the three header values, then nine joint, data and
 * length values, then the three bar part numbers. onEquals compares every field, No included.
 */
using System;
using System.Linq;

namespace AspDataBase.Model
{
    /// <summary>
    /// 断面・杭・fDB91
    /// </summary>
    public class Db091_AspModelSectionPile : AspModelAbst
    {
        /// <summary>
        /// Each of the four backing arrays is created lazily with three entries by its property,
        /// and none has a setter.
        /// </summary>
        private int[] m_nAryJointCount;
        private int[] m_nAryData;
        private int[] m_nAryLength;
        private int[] m_nAryNoBarPart;

        #region - params -
            /// <summary>
            /// 適用開始位置No. [Override]
            /// </summary>
            public override int No
            {
                get;
                set;
            }
            /// <summary>
            /// 施工方法
            /// </summary>
            public int ConstructMethod
            {
                get;
                set;
            }
            /// <summary>
            /// 形式
            /// </summary>
            public int Kind
            {
                get;
                set;
            }
            /// <summary>
            /// 各形式杭の継手数
            /// </summary>
            public int[] JointCountArray
            {
                get
                {
                    if (m_nAryJointCount == null)
                    {
                        m_nAryJointCount = new int[3];
                    }
                    return m_nAryJointCount;
                }
            }
            /// <summary>
            /// データ配列
            /// </summary>
            public int[] DataArray
            {
                get
                {
                    if (m_nAryData == null)
                    {
                        m_nAryData = new int[3];
                    }
                    return m_nAryData;
                }
            }
            /// <summary>
            /// 各形式杭の長さ
            /// </summary>
            public int[] LengthArray
            {
                get
                {
                    if (m_nAryLength == null)
                    {
                        m_nAryLength = new int[3];
                    }
                    return m_nAryLength;
                }
            }
            /// <summary>
            /// 各形式杭に使用する杭鉄筋 部材番号
            /// </summary>
            public int[] BarPartNoArray
            {
                get
                {
                    if (m_nAryNoBarPart == null)
                    {
                        m_nAryNoBarPart = new int[3];
                    }
                    return m_nAryNoBarPart;
                }
            }
        #endregion

        #region - Override -
            /// <summary>
            /// [Override]
            /// </summary>
            protected override bool onRead()
            {
                bool bRet = true;

                // Read as stored, so a value that was written negated for an API record comes back
                // negative.
                No =                        readInt();          // 適用開始位置No.

                ConstructMethod =           readInt();          // 施工方法
                Kind =                      readInt();          // 形式

                // Each group of three is read in index order 0, 1, 2 before the next group begins.
                JointCountArray[0] =        readInt();          // 各形式杭の継手数
                JointCountArray[1] =        readInt();
                JointCountArray[2] =        readInt();
                DataArray[0] =              readInt();          // 杭先端剛性
                DataArray[1] =              readInt();
                DataArray[2] =              readInt();
                
                LengthArray[0] =            readInt();          // 各形式杭の長さ
                LengthArray[1] =            readInt();
                LengthArray[2] =            readInt();
                BarPartNoArray[0] =         readInt();          // 断面名［各形式杭に使用する杭鉄筋］の部材番号
                BarPartNoArray[1] =         readInt();
                BarPartNoArray[2] =         readInt();

                return bRet;
            }
            /// <summary>
            /// [Override]
            /// </summary>
            protected override bool onWrite()
            {
                bool bRet = true;

                // With isApiRecord set, the start position number is written negated, so 4 becomes
                // -4.
                bRet &= write((isApiRecord) ? (-No) : (No));                    // 適用開始位置No.

                bRet &= write(ConstructMethod);             // 施工方法
                bRet &= write(Kind);                        // 形式

                // The first line break comes after the three header values.
                writeLf();

                // Joint counts, tip data and lengths share the second line, nine values in all.
                bRet &= write(JointCountArray [0]);         // 各形式杭の継手数
                bRet &= write(JointCountArray [1]);
                bRet &= write(JointCountArray [2]);
                bRet &= write(DataArray[0]);                // 杭先端剛性
                bRet &= write(DataArray[1]);
                bRet &= write(DataArray[2]);
                bRet &= write(LengthArray[0]);              // 各形式杭の長さ
                bRet &= write(LengthArray[1]);
                bRet &= write(LengthArray[2]);

                // The second line break puts the bar part numbers on a third line of their own.
                writeLf();

                bRet &= write(BarPartNoArray[0]);           // 断面名［各形式杭に使用する杭鉄筋］の部材番号
                bRet &= write(BarPartNoArray[1]);
                bRet &= write(BarPartNoArray[2]);

                // Ends the three-line record.
                writeLf();
                return bRet;
            }
            /// <summary>
            /// [Override]
            /// </summary>
            protected override bool onEquals(AspModelAbst model)
            {
                bool bRet = false;
                Db091_AspModelSectionPile model_ = model as Db091_AspModelSectionPile;
                if (model_ == null)
                {
                    return bRet;
                }
                // No is part of equality here, so identical pile data at different start positions
                // is unequal.
                if (No != model_.No)
                {
                    return bRet;
                }
                if (ConstructMethod != model_.ConstructMethod)
                {
                    return bRet;
                }
                if (Kind != model_.Kind)
                {
                    return bRet;
                }
                // All four groups must match element by element; the first mismatch returns false.
                if (JointCountArray.SequenceEqual(model_.JointCountArray) == false)
                {
                    return bRet;
                }
                if (DataArray.SequenceEqual(model_.DataArray) == false)
                {
                    return bRet;
                }
                if (LengthArray.SequenceEqual(model_.LengthArray) == false)
                {
                    return bRet;
                }
                if (BarPartNoArray.SequenceEqual(model_.BarPartNoArray) == false)
                {
                    return bRet;
                }
                bRet = true;
                return bRet;
            }
        #endregion
    }
}
