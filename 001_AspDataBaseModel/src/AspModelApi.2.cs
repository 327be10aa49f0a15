/*
 * Holds a record whose payload is a run of integers, a run of doubles and a run of offset doubles,
 * each sized by a count property the caller sets. The three arrays are created lazily on first
 * access, using the count in force at that moment. readIntData, readDoubleData and the three write
 * helpers loop over the same counts. So the counts must be set before any array is touched, and
 * must not grow afterwards. Values move through the base class's stream in index order.
 */
using System.Xml.Serialization;

namespace AspDataBase.Model
{
    /// <summary>
    /// ASPIREStrctureAPIのデータ解析・生成用
    /// </summary>
    public class AspModelApi : AspModelAbst
    {
        /// <summary>
        /// Stays null until IntDataArray is first read; after that its length is fixed even if
        /// IntDataCount changes.
        /// </summary>
        private int[] m_nAryDataInt = null;
        private double[] m_nAryDataDouble = null;
        private double[] m_nAryOffsetDataDouble = null;

        /// <summary>
        /// データタイプ
        /// </summary>
        public int DataType { get; set; }

        /// <summary>
        /// 文字列以外の整数(文字列格納用Double以外)数
        /// </summary>
        public int IntDataCount { get; set; }

        /// <summary>
        /// Doubleの値数
        /// </summary>
        public int DoubleDataCount { get; set; }

        /// <summary>
        /// Offset用Doubleの値数
        /// </summary>
        public int OffsetDoubleDataCount { get; set; }

        /// <summary>
        /// 文字列以外の整数(文字列格納用Double以外)
        /// </summary>
        public int[] IntDataArray
        {
            // Sizes the array from IntDataCount only on the first call. For example, a count of 3
            // gives a three-element array, and raising the count to 5 later leaves it at three, so
            // readIntData would then index past its end.
            get
            {
                if (m_nAryDataInt == null)
                {
                    m_nAryDataInt = new int[IntDataCount];
                }
                return m_nAryDataInt;
            }
        }

        /// <summary>
        /// Doubleの値
        /// </summary>
        public double[] DoubleDataArray
        {
            get
            {
                if (m_nAryDataDouble == null)
                {
                    m_nAryDataDouble = new double[DoubleDataCount];
                }
                return m_nAryDataDouble;
            }
        }

        /// <summary>
        /// Offset用Doubleの値
        /// </summary>
        public double[] OffsetDoubleDataArray
        {
            get
            {
                if (m_nAryOffsetDataDouble == null)
                {
                    m_nAryOffsetDataDouble = new double[OffsetDoubleDataCount];
                }
                return m_nAryOffsetDataDouble;
            }
        }

        /// <summary>
        /// Int値の読込
        /// </summary>
        protected void readIntData()
        {
            // Fills slots 0 to IntDataCount-1 in order; a count of zero reads nothing.
            for (int count = 0; count < IntDataCount; count++)
            {
                IntDataArray[count] = readInt();
            }
        }

        /// <summary>
        /// int値をoutputに書く
        /// </summary>
        /// <returns>ture:正常 false:失敗</returns>
        protected bool writeIntData()
        {
            bool bRet = true;
            // The non-short-circuiting &= still attempts every write after a failed one, and the
            // result is true only if all of them succeeded.
            for (int count = 0; count < IntDataCount; count++)
            {
                bRet &= write(IntDataArray[count]);
            }
            return bRet;
        }

        /// <summary>
        /// double値の読込
        /// </summary>
        protected void readDoubleData()
        {
            for (int count = 0; count < DoubleDataCount; count++)
            {
                DoubleDataArray[count] = readDouble();
            }
        }

        /// <summary>
        /// double値をoutputに書く
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected bool writeDoubleData()
        {
            bool bRet = true;
            for (int count = 0; count < DoubleDataCount; count++)
            {
                bRet &= write(DoubleDataArray[count]);
            }
            return bRet;
        }

        /// <summary>
        /// Offset double値をoutputに書く
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected bool writeOffsetDoubleData()
        {
            bool bRet = true;
            // Walks OffsetDoubleDataCount values; a count of zero writes nothing and returns true.
            for (int count = 0; count < OffsetDoubleDataCount; count++)
            {
                bRet &= write(OffsetDoubleDataArray[count]);
            }
            return bRet;
        }
    }
}
