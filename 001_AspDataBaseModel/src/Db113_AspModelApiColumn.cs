/*
 * Holds a column record on the block model: two layer numbers, two axis numbers and DataType,
 * followed by the integer and double blocks. onWrite lays the data out on four lines: header with
 * integers, doubles, an empty quoted placeholder, and offsets.
 */
namespace AspDataBase.Model
{
    public class Db113_AspModelApiColumn : AspModelApi
    {
        private int[] m_nAryNoLayers;
        public int[] LayerNoArray { get { return m_nAryNoLayers ?? (m_nAryNoLayers = new int[2]); } }

        private int[] m_nAryNoAxis;
        public int[] AxisNoArray { get { return m_nAryNoAxis ?? (m_nAryNoAxis = new int[2]); } }

        /// <summary>
        /// Each record consumes 5 header items, IntDataCount - 1 = 5 integers and 6 doubles: 16
        /// items in all.
        /// </summary>
        public Db113_AspModelApiColumn()
        {
            // Each count is the number of values that block reads and writes.
            this.IntDataCount = 6;
            this.DoubleDataCount = 6;
            this.OffsetDoubleDataCount = 6;
        }

        #region 派生クラスの実装
        protected override bool onRead()
        {
            bool bResult = true;

            this.LayerNoArray[0] = this.readInt();
            this.LayerNoArray[1] = this.readInt();
            this.AxisNoArray[0] = this.readInt();
            this.AxisNoArray[1] = this.readInt();
            this.DataType = this.readInt();

            this.readIntData();
            this.readDoubleData();

            return bResult;
        }


        protected override bool onWrite()
        {
            bool bResult = true;
            bResult &= this.write(this.LayerNoArray[0]);
            bResult &= this.write(this.LayerNoArray[1]);
            bResult &= this.write(this.AxisNoArray[0]);
            bResult &= this.write(this.AxisNoArray[1]);
            bResult &= this.write(DataType);
            bResult &= this.writeIntData();

            this.writeLf();
            bResult &= this.writeDoubleData();
            this.writeLf();

            // write("") outputs a space and two quote marks, so this line reads ' ""'.
            bResult &= this.write("");      //構成点
            this.writeLf();

            bResult &= this.writeOffsetDoubleData();
            this.writeLf();

            return bResult;
        }
        #endregion
    }
}
