/*
 * Holds a plan dimension record: a support number, a shape type, three control integers and two
 * dimension doubles. onRead accepts only shape type 1. For any other type it stops after No and
 * Type, returns false, and leaves the arrays as they were. onWrite writes all seven fields
 * whatever the type, and onEquals compares type and both arrays but not No.
 */
using System;
using System.Linq;

namespace AspDataBase.Model
{
    /// <summary>
    /// 内空寸法・fDB15
    /// </summary>
    public class Db015_AspModelPlan : AspModelAbst
    {
        /// <summary>
        /// 形状指定種別の値（Typeのintと比べるので定数）
        /// </summary>
        public static class EnumType
        {
            /// <summary>
            /// Named shape types, kept as int constants so they compare directly with Type.
            /// </summary>
            public const int I = 1;
            public const int II = 2;
        }
        /// <summary>
        /// ControlArrayの添字
        /// </summary>
        public enum TypeControl { story, layer, kind }
        /// <summary>
        /// DataArrayの添字
        /// </summary>
        public enum TypeData { x, y }

        /// <summary>
        /// Backs Type through a plain getter and setter.
        /// </summary>
        private int m_nType;     // 形状指定種別；
        /// <summary>
        /// Three control integers, matching the TypeControl indices, created lazily by
        /// ControlArray.
        /// </summary>
        private int[] m_aryControl;
        /// <summary>
        /// Two dimension values, x then y as in TypeData, created lazily by DataArray.
        /// </summary>
        private double[] m_aryData;
        #region - property -
        /// <summary>
        /// 支点No. [Override]
        /// </summary>
        public override int No
        {
            get;
            set;
        }
        /// <summary>
        /// 形状指定種別；[Property]
        /// </summary>
        public int Type
        {
            get
            {
                return m_nType;
            }
            set
            {
                m_nType = value;
            }
        }
        /// <summary>
        /// 寸法一定階制御
        /// </summary>
        public int[] ControlArray
        {
            get
            {
                if (m_aryControl == null)
                {
                    m_aryControl = new int[3];
                }
                return m_aryControl;
            }
        }
        public double[] DataArray
        {
            get
            {
                if (m_aryData == null)
                {
                    m_aryData = new double[2];
                }
                return m_aryData;
            }
        }
        #endregion

        #region - Override Method -
        /// <summary>
        /// datには既にファイルポインタがレコード先頭の状態で来ます [Override]
        /// </summary>
        protected override bool onRead()
        {
            bool bRet = true;

            No =                readInt();              // 支点番号
            Type =              readInt();              // フレーム形状指定方法
            // Compares with the literal 1, the value of EnumType.I. For type 2 or anything else
            // the rest of the record is not read, the caller gets false, and ControlArray and
            // DataArray keep their previous contents.
            if (Type != 1)
            {
                return false;
            }
            ControlArray[0] =   readInt();              // 寸法一定開始
            ControlArray[1] =   readInt();              // 寸法一定終了
            ControlArray[2] =   readInt();              // 寸法一定開始層
            DataArray[0] =      readDouble();
            DataArray[1] =      readDouble();
            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onWrite()
        {
            bool bRet = true;

            bRet &= write(No);         // 支点番号
            // Type is written as stored even when it is not 1, so a record written here may be one
            // that onRead returns false for.
            bRet &= write(Type);     // フレーム形状指定方法
            bRet &= write(ControlArray[0]);     // 寸法一定開始
            bRet &= write(ControlArray[1]);     // 寸法一定終了
            bRet &= write(ControlArray[2]);     // 寸法一定開始層
            bRet &= write(DataArray[0]);
            bRet &= write(DataArray[1]);

            writeLf();
            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            Db015_AspModelPlan model_ = model as Db015_AspModelPlan;
            if (model_ == null)
            {
                return bRet;
            }
            // No is not compared, so records at different supports with the same shape data are
            // equal.
            if (Type != model_.Type)
            {
                return bRet;
            }
            if (ControlArray.SequenceEqual(model_.ControlArray) == false)
            {
                return bRet;
            }
            // The doubles in DataArray are compared with exact equality.
            if (DataArray.SequenceEqual(model_.DataArray) == false)
            {
                return bRet;
            }
            bRet = true;
            return bRet;
        }
        #endregion
    }
}
