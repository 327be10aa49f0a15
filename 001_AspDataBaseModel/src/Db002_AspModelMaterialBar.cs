/*
 * Maps one reinforcing-bar material row to and from the base class's stream. onRead takes number,
 * type, diameter name, diameter, material name, mark, four strengths, display row and mark name,
 * in that order. onWrite emits the same twelve values in the same order, followed by a line break.
 * Because positions must line up, adding or moving a field means changing both methods together.
 * onEquals treats two rows as the same material when their material name and diameter name match,
 * ignoring every numeric field.
 */
using System;

namespace AspDataBase.Model
{
    /// <summary>
    /// (011)鉄筋の材質
    /// </summary>
    public class Db002_AspModelMaterialBar : AspModelAbst
    {
        private int m_nType;
        private string m_strDiameter;
        private int m_nDiameter;
        private string m_strMaterial;
        private string m_strMName;
        private int m_nMark;
        /// <summary>
        /// Created on first access of StrengthArray as four doubles; onRead and onWrite use exactly
        /// indexes 0 to 3.
        /// </summary>
        private double[] m_aryStrength;
        private int m_nRowDisp;

        /// <summary>
        /// (001)材料強度番号
        /// </summary>
        public override int No { get; set; }

        /// <summary>
        /// (002)鉄筋二次製品の種類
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
        /// (03)径名称
        /// </summary>
        public string DiameterName
        {
            get
            {
                return m_strDiameter;
            }
            set
            {
                m_strDiameter = value;
            }
        }

        /// <summary>
        /// (03)径
        /// </summary>
        public int Diameter
        {
            get
            {
                return m_nDiameter;
            }
            set
            {
                m_nDiameter = value;
            }
        }

        /// <summary>
        /// (04)強度名称
        /// </summary>
        public string MaterialName
        {
            get
            {
                return m_strMaterial;
            }
            set
            {
                m_strMaterial = value;
            }
        }

        /// <summary>
        /// (07)材料強度種別記号
        /// </summary>
        public string MName
        {
            get
            {
                return m_strMName;
            }
            set
            {
                m_strMName = value;
            }
        }

        /// <summary>
        /// (05)材料強度種別
        /// </summary>
        public int Mark
        {
            get
            {
                return m_nMark;
            }
            set
            {
                m_nMark = value;
            }
        }

        /// <summary>
        /// （06)材料強度の配列
        /// </summary>
        /// <remarks>
        /// m_aryStrength[0]:長期許容応力度圧縮
        /// m_aryStrength[3]:終局強度度
        /// </remarks>
        public double[] StrengthArray
        {
            get
            {
                // Lazy creation means a newly built instance exposes four zeros rather than null,
                // so onWrite can run on an object that was never read.
                if (m_aryStrength == null)
                {
                    m_aryStrength = new double[4];
                }
                return m_aryStrength;
            }
        }

        /// <summary>
        /// (008)リスト表示順番
        /// </summary>
        public int DispRow
        {
            get
            {
                return m_nRowDisp;
            }
            set
            {
                m_nRowDisp = value;
            }
        }

        /// <summary>
        /// ASPIREよりデータの読込
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onRead()
        {
            // bRet is never changed here, so the method returns true whenever it completes.
            bool bRet = true;
            No = readInt();
            Type = readInt();
            DiameterName = readString();
            Diameter = readInt();
            MaterialName = readString();
            Mark = readInt();
            StrengthArray[0] = readDouble();
            StrengthArray[1] = readDouble();
            StrengthArray[2] = readDouble();
            StrengthArray[3] = readDouble();
            DispRow = readInt();
            // MName is read last, after DispRow, even though its property sits earlier in the
            // class; the stream order here, not declaration order, is what onWrite must mirror.
            MName = readString();
            return bRet;
        }

        /// <summary>
        /// ASPIREへの書き込み処理
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onWrite()
        {
            bool bRet = true;
            // Every write is attempted because &= does not short-circuit; the result is false if
            // any single write reported failure.
            bRet &= write(No);
            bRet &= write(Type);
            bRet &= write(DiameterName);
            bRet &= write(Diameter);
            bRet &= write(MaterialName);
            bRet &= write(Mark);
            bRet &= write(StrengthArray[0]);
            bRet &= write(StrengthArray[1]);
            bRet &= write(StrengthArray[2]);
            bRet &= write(StrengthArray[3]);
            bRet &= write(DispRow);
            bRet &= write(MName);
            writeLf();
            return bRet;
        }

        /// <summary>
        /// 値を比較
        /// </summary>
        /// <param name="model">モデル</param>
        /// <returns>true:同値 false:非同値</returns>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            Db002_AspModelMaterialBar b = model as Db002_AspModelMaterialBar;
            if (b == null) { return bRet; }
            // Only the two names decide equality, so rows with the same material name and diameter
            // name but different strengths, Type or No compare as equal. String != compares
            // contents, and two null names count as equal.
            if (MaterialName != b.MaterialName) { return bRet; }
            if (DiameterName != b.DiameterName) { return bRet; }
            bRet = true;
            return bRet;
        }
    }
}
