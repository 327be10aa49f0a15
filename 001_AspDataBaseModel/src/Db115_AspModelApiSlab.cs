/*
 * Holds a slab record on the block model: layer, four axis numbers, an axis count and DataType,
 * then the integer and double blocks. These are written back over four lines, with an empty quoted
 * placeholder before the offsets.
 */
namespace AspDataBase.Model
{
    public class Db115_AspModelApiSlab : AspModelApi
    {
        public int LayerNo { get; set; }

        private int[] m_nAryNoAxis;
        public int[] AxisNoArray { get { return m_nAryNoAxis ?? (m_nAryNoAxis = new int[4]); } }
        public int AxisCount { get; set; }

        /// <summary>
        /// Each record consumes 7 header items, 9 integers (10 - 1) and 15 doubles: 31 items in
        /// all.
        /// </summary>
        public Db115_AspModelApiSlab()
        {
            // Each count is the number of values that block reads and writes.
            this.IntDataCount = 10;
            this.DoubleDataCount = 15;
            this.OffsetDoubleDataCount = 12;
        }

        #region 派生クラスの実装
        protected override bool onRead()
        {
            bool bResult = true;

            this.LayerNo = this.readInt();
            // All four axis slots are read whatever AxisCount holds.
            this.AxisNoArray[0] = this.readInt();
            this.AxisNoArray[1] = this.readInt();
            this.AxisNoArray[2] = this.readInt();
            this.AxisNoArray[3] = this.readInt();
            this.AxisCount = this.readInt();
            this.DataType = this.readInt();

            this.readIntData();
            this.readDoubleData();
            return bResult;
        }

        protected override bool onWrite()
        {
            bool bResult = true;
            bResult &= this.write(this.LayerNo);
            bResult &= this.write(this.AxisNoArray[0]);
            bResult &= this.write(this.AxisNoArray[1]);
            bResult &= this.write(this.AxisNoArray[2]);
            bResult &= this.write(this.AxisNoArray[3]);
            bResult &= this.write(this.AxisCount);
            bResult &= this.write(DataType);
            bResult &= this.writeIntData();

            this.writeLf();
            bResult &= this.writeDoubleData();
            this.writeLf();

            bResult &= this.write("");      //構成点未実装
            this.writeLf();

            bResult &= this.writeOffsetDoubleData();
            this.writeLf();

            return bResult;
        }
        #endregion
    }
}
