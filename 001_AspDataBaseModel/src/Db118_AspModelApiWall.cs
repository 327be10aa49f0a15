/*
 * Holds a wall record on the block model: two layer numbers, AxisNo, two axis numbers and
 * DataType, then the integer and double blocks. Unlike the other multi-line block records, onWrite
 * puts the header on its own line, giving five lines: header, integers, doubles, empty quoted
 * placeholder, offsets.
 */
namespace AspDataBase.Model
{
    public class Db118_AspModelApiWall : AspModelApi
    {
        private int[] m_nAryNoLayer;
        public int[] LayerNoArray { get { return m_nAryNoLayer ?? (m_nAryNoLayer = new int[2]); } }
        public int AxisNo { get; set; }
        private int[] m_nAryNoAxis;
        public int[] AxisNoArray { get { return m_nAryNoAxis ?? (m_nAryNoAxis = new int[2]); } }

        /// <summary>
        /// Each record consumes 6 header items, 5 integers (6 - 1) and 12 doubles: 23 items in all.
        /// </summary>
        public Db118_AspModelApiWall()
        {
            // Each count is the number of values that block reads and writes.
            this.IntDataCount = 6;
            this.DoubleDataCount = 12;
            this.OffsetDoubleDataCount = 12;
        }

        #region 派生クラスの実装
        protected override bool onRead()
        {
            bool bResult = true;

            this.LayerNoArray[0] = this.readInt();
            this.LayerNoArray[1] = this.readInt();
            this.AxisNo = this.readInt();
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
            bResult = this.write(this.LayerNoArray[0]);
            bResult &= this.write(this.LayerNoArray[1]);
            bResult &= this.write(this.AxisNo);
            bResult &= this.write(this.AxisNoArray[0]);
            bResult &= this.write(this.AxisNoArray[1]);
            bResult &= this.write(DataType);
            // This break separates the header from the integer block; without it the two would
            // share one line, as they do in Db113.
            this.writeLf();
            bResult &= this.writeIntData();
            this.writeLf();
            bResult &= this.writeDoubleData();

            this.writeLf();
            bResult &= this.write("");      //構成点（未実装）
            this.writeLf();
            bResult &= this.writeOffsetDoubleData();
            this.writeLf();

            return bResult;
        }
        #endregion
    }
}
