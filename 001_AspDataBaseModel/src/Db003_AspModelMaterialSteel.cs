/*
 * Holds one steel material record made of a number, a name, three reference strengths and a
 * display row. onRead and onWrite move these fields to and from the record stream in that fixed
 * order. The three strengths sit in a lazily created array indexed by the Strength enum. onEquals
 * treats two records as equal when name and strengths match, and ignores number and display row.
 */
using System;
using System.Linq;

namespace AspDataBase.Model
{
    /// <summary>
    /// 材料・鋼材・fDB3
    /// </summary>
    public class Db003_AspModelMaterialSteel : AspModelAbst
    {
        /// <summary>
        /// StrengthArrayの添字
        /// </summary>
        public enum Strength { z, t, td }

        #region field
        /// <summary>
        /// Backing store for StrengthArray; null until the getter first runs, after which it holds
        /// exactly three values.
        /// </summary>
        private double[] m_nAryStrength;
        /// <summary>
        /// Display row, exposed through DispRow and stored as the last field of the record.
        /// </summary>
        private int m_nRowDisp;  
        #endregion field

        #region - params -
        /// <summary>
        /// 番号 [Override]
        /// </summary>
        public override int No
        {
            get;
            set;
        }

        /// <summary>
        /// 材料名
        /// </summary>
        public string MaterialName
        {
            get;
            set;
        }

        /// <summary>
        /// 鋼材基準強度
        /// </summary>
        public double[] StrengthArray
        {
            get
            {
                // Created on first access so onRead and onWrite can index [0] to [2] without a
                // null check; only this getter assigns the field.
                if (m_nAryStrength == null)
                {
                    m_nAryStrength = new double[3];
                }
                return m_nAryStrength;
            }
        }

        /// <summary>
        /// 表示列
        /// </summary>
        public int DispRow
        {
            get { return m_nRowDisp; }
            set { m_nRowDisp = value; }
        }
        #endregion params

        #region - override -
        /// <summary>
        /// datには既にファイルポインタがレコード先頭の状態で来ます [Override]
        /// </summary>
         protected override bool onRead()
        {
            bool bRet = true;
            
            // The field order here must match onWrite one for one, because the record is read by
            // position.
            No = readInt();                         // 材料番号
            MaterialName = readString();            // 材料名
            StrengthArray[0] = readDouble();        // 鋼材基準強度
            StrengthArray[1] = readDouble();
            StrengthArray[2] = readDouble();
            m_nRowDisp = readInt();                     // 表示行
            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onWrite()
        {
            bool bRet = true;

            // Each write result is ANDed in, so one failed field makes the method return false
            // while the remaining fields are still written.
            bRet &= write(No);          // 材料番号
            bRet &= write(MaterialName);            // 材料名
            bRet &= write(StrengthArray[0]);   // 鋼材基準強度
            bRet &= write(StrengthArray[1]);
            bRet &= write(StrengthArray[2]);
            bRet &= write(m_nRowDisp);  // 表示行

            // Ends the record's line after the six fields.
            writeLf();
            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            Db003_AspModelMaterialSteel model_ = model as Db003_AspModelMaterialSteel;
            if (model_ == null)
            {
                return bRet;
            }
            // No and DispRow are left out of the comparison, so two records that differ only there
            // compare equal.
            if (MaterialName != model_.MaterialName)
            {
                return bRet;
            }
            // SequenceEqual compares the three doubles element by element with exact equality, so
            // 235.0 and 235.0000001 differ.
            if (StrengthArray.SequenceEqual(model_.StrengthArray) == false)
            {
                return bRet;
            }
            bRet = true;
            return bRet;
        }
        #endregion
     }
}
