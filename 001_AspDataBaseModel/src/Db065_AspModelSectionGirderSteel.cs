/*
 * Holds the steel part of a girder section: five header values, then five pairs of integers. The
 * header values are a start position number, a section number, a boundary condition, a joint data
 * number and a connection type. The pairs cover connection base, connection position, splice type,
 * splice size and splice length, each kept in a lazily created two-element array. onRead and
 * onWrite move all fifteen integers in one order on one line, and onWrite negates the start
 * position number when isApiRecord is set. onEquals compares every field except No.
 */
using System;
using System.Linq;

namespace AspDataBase.Model
{
    /// <summary>
    /// 断面・鉄骨梁鉄骨部分・fDB65
    /// </summary>
    public class Db065_AspModelSectionGirderSteel:AspModelAbst
    {
        /// <summary>
        /// Each backing array is null until its property is first read and then holds exactly two
        /// entries; no setter can replace it.
        /// </summary>
        private int[] m_aryBaseShape = null;    // 仕口長さ寸法指定基点区分
        private int[] m_aryPositionShape = null;    // 仕口長さ寸法位置指定区分
        private int[] m_aryTypeWeld = null;    // 継手ｽﾌﾟﾘｰ形式
        private int[] m_arySizeWeld = null;    // 継手ｽﾌﾟﾘｰ寸法
        private int[] m_aryLengthWeld = null;    // 継手ｽﾌﾟﾘｰ長さ
        #region - params -
        /// <summary>
        /// 断面番号[Property]
        /// </summary>
        public int LayerNo
        {
            get;
            set;
        }
        /// <summary>
        /// 適用開始位置No.[Override]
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
        /// 鉄骨継手ﾃﾞｰﾀ番号[Property]
        /// </summary>
        public int JointNo
        {
            get;
            set;
        }
        /// <summary>
        /// 鉄骨仕口区分[Property]
        /// </summary>
        public int ShapeType
        {
            get;
            set;
        }
        /// <summary>
        /// 仕口長さ寸法指定基点区分[Property]
        /// </summary>
        public int[] ShapeBaseArray
        {
            get
            {
                if (m_aryBaseShape == null)
                {
                    m_aryBaseShape = new int[2];
                }
                return m_aryBaseShape;
            }
        }

        /// <summary>
        /// 仕口長さ寸法位置指定区分[Property]
        /// </summary>
        public int[] ShapePositionArray
        {
            get
            {
                if (m_aryPositionShape == null)
                {
                    m_aryPositionShape = new int[2];
                }
                return m_aryPositionShape;
            }
        }
        /// <summary>
        /// 継手ｽﾌﾟﾘｰ形式[Property]
        /// </summary>
        public int[] WeldTypeArray
        {
            get
            {
                if (m_aryTypeWeld == null)
                {
                    m_aryTypeWeld = new int[2];
                }
                return m_aryTypeWeld;
            }
        }

        /// <summary>
        /// 継手ｽﾌﾟﾘｰ寸法[Property]
        /// </summary>
        public int[] WeldSizeArray
        {
            get
            {
                if (m_arySizeWeld == null)
                {
                    m_arySizeWeld = new int[2];
                }
                return m_arySizeWeld;
            }
        }

        /// <summary>
        /// 継手ｽﾌﾟﾘｰ長さ[Property]
        /// </summary>
        public int[] WeldLengthArray
        {
            get
            {
                if (m_aryLengthWeld == null)
                {
                    m_aryLengthWeld = new int[2];
                }
                return m_aryLengthWeld;
            }
        }

        #endregion

        #region - Override -
        /// <summary>
        /// datには既にファイルポインタがレコード先頭の状態で来ます [Override]
        /// </summary>
        protected override bool onRead()
        {
            bool bRet = true;

            // The record starts with No and then LayerNo, the reverse of the order in which the
            // properties are declared; onWrite follows the same order.
            No =                        readInt();          // 適用開始位置No.
            LayerNo =                   readInt();          // 断面番号
            Condition =                 readInt();          // 境界条件

            // The joint and connection data follow the three header integers directly.
            JointNo =                        readInt();          // 鉄骨継手ﾃﾞ-ﾀ番号
            ShapeType =                      readInt();          // 鉄骨仕口区分
            // Each pair is read [0] then [1], so index 0 always holds the first value of that pair
            // in the record.
            ShapeBaseArray[0] =              readInt();          // 仕口長さ寸法指定基点区分
            ShapeBaseArray[1] =              readInt();
            ShapePositionArray[0] =          readInt();          // 仕口長さ寸法位置指定区分
            ShapePositionArray[1] =          readInt();

            // The three splice pairs close the record, and onWrite emits them in exactly this
            // order.
            WeldTypeArray[0] =            readInt();          // 継手ｽﾌﾟﾘｰ形式
            WeldTypeArray[1] =            readInt();          
            WeldSizeArray[0] =            readInt();          // 継手ｽﾌﾟﾘｰ寸法
            WeldSizeArray[1] =            readInt();
            WeldLengthArray[0] =          readInt();          // 継手ｽﾌﾟﾘｰ長さ
            WeldLengthArray[1] =          readInt();

            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onWrite()
        {
            bool bRet = true;

            // With isApiRecord set, the start position number is written negated, so 3 becomes -3;
            // onRead keeps the sign it reads.
            bRet &= write((isApiRecord) ? (-No) : (No));        // 適用開始位置No.
            bRet &= write(LayerNo);                 // 断面番号
            bRet &= write(Condition);                   // 境界条件

            // Every write is ANDed into bRet, so a single failed write yields false while later
            // fields are still written.
            bRet &= write(JointNo);                     // 鉄骨継手ﾃﾞ-ﾀ番号
            bRet &= write(ShapeType);                   // 鉄骨仕口区分
            bRet &= write(ShapeBaseArray[0]);           // 仕口長さ寸法指定基点区分
            bRet &= write(ShapeBaseArray[1]);
            bRet &= write(ShapePositionArray[0]);       // 仕口長さ寸法位置指定区分
            bRet &= write(ShapePositionArray[1]);

            bRet &= write(WeldTypeArray[0]);         // 継手ｽﾌﾟﾘｰ形式
            bRet &= write(WeldTypeArray[1]);     
            bRet &= write(WeldSizeArray[0]);         // 継手ｽﾌﾟﾘｰ寸法
            bRet &= write(WeldSizeArray[1]);
            bRet &= write(WeldLengthArray[0]);         // 継手ｽﾌﾟﾘｰ長さ
            bRet &= write(WeldLengthArray[1]);

            // The whole record, all fifteen values, goes on one line.
            writeLf();
            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onEquals( AspModelAbst model)
        {
            bool bRet = false;
            Db065_AspModelSectionGirderSteel model_ = model as Db065_AspModelSectionGirderSteel;
            if (model_ == null)
            {
                return bRet;
            }
            // No is not compared, so records that differ only in start position are equal.
            if (LayerNo != model_.LayerNo)
            {
                return bRet;
            }
            if (Condition != model_.Condition)
            {
                return bRet;
            }
            if (JointNo != model_.JointNo)
            {
                return bRet;
            }
            if (ShapeType != model_.ShapeType)
            {
                return bRet;
            }
            // The five pairs are compared element by element in declaration order; the first
            // mismatch returns false.
            if (ShapeBaseArray.SequenceEqual(model_.ShapeBaseArray) == false)
            {
                return bRet;
            }
            if (ShapePositionArray.SequenceEqual(model_.ShapePositionArray) == false)
            {
                return bRet;
            }
            if (WeldTypeArray.SequenceEqual(model_.WeldTypeArray) == false)
            {
                return bRet;
            }
            if (WeldSizeArray.SequenceEqual(model_.WeldSizeArray) == false)
            {
                return bRet;
            }
            if (WeldLengthArray.SequenceEqual(model_.WeldLengthArray)==false)
            {
                return bRet;
            }
            bRet = true;
            return bRet;
        }
        #endregion 
    }
}
