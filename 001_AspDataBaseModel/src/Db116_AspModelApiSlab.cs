/*
 * Holds a slab position record on the block model. onRead takes seven header integers and then
 * three doubles, storing them by index itself instead of calling the block readers. onWrite writes
 * the seven values, then the double and offset blocks, all on one line.
 */
namespace AspDataBase.Model
{
    /// <summary>
    /// Read and write order is layer, AxisIndex, three axes, type, AxisNo, as in Db120.
    /// </summary>
    public class Db116_AspModelApiSlab : AspModelApi
    {
        public int LayerNo { get; set; }
        public int AxisIndex { get; set; }

        private int[] m_aryNoAxis;
        public int[] AxisNoArray { get { return m_aryNoAxis ?? (m_aryNoAxis = new int[3]); } }

        public int AxisNo { get; set; }

        /// <summary>
        /// DoubleDataCount 3 matches the three doubles onRead stores by index, so DoubleDataArray
        /// must be created, with at least three slots, before Read.
        /// </summary>
        public Db116_AspModelApiSlab()
        {
            // The integer block is neither read nor written.
            this.IntDataCount = 1;
            this.DoubleDataCount = 3;
            this.OffsetDoubleDataCount = 3;
        }

        #region 派生クラスの実装
        protected override bool onRead()
        {
            bool bResult = true;

            this.LayerNo = this.readInt();
            this.AxisIndex = this.readInt();
            this.AxisNoArray[0] = this.readInt();
            this.AxisNoArray[1] = this.readInt();
            this.AxisNoArray[2] = this.readInt();
            this.DataType = this.readInt();
            this.AxisNo = this.readInt();

            // The offset doubles that onWrite puts after these are not read.
            this.DoubleDataArray[0] = this.readDouble();
            this.DoubleDataArray[1] = this.readDouble();
            this.DoubleDataArray[2] = this.readDouble();

            return bResult;
        }

        protected override bool onWrite()
        {
            bool bResult = true;
            bResult &= this.write(this.LayerNo);
            bResult &= this.write(this.AxisIndex);
            bResult &= this.write(this.AxisNoArray[0]);
            bResult &= this.write(this.AxisNoArray[1]);
            bResult &= this.write(this.AxisNoArray[2]);
            bResult &= this.write(this.DataType);
            bResult &= this.write(this.AxisNo);

            // The doubles and offsets follow the header on the same line with no break, unlike the
            // four-line block records.
            bResult &= this.writeDoubleData();
            bResult &= this.writeOffsetDoubleData();
            this.writeLf();

            return bResult;
        }
        #endregion
    }
}
