/*
 * Two record layouts built on the block model. Db119_AspModelApiSpace reads two layer numbers,
 * four axis numbers, an axis count and DataType, then the integer and double blocks. It writes
 * them back over four lines, with an empty quoted string as the third line and the offset block as
 * the fourth. Db120_AspModelApiSpace reads seven header integers and writes them on one line
 * followed by the offset block.
 */
namespace AspDataBase.Model
{
    public class Db119_AspModelApiSpace : AspModelApi
    {
        private int[] m_nAryNoLayer;
        /// <summary>
        /// Two slots, created on first access, so onRead can assign by index without setup.
        /// </summary>
        public int[] LayerNoArray { get { return m_nAryNoLayer ?? (m_nAryNoLayer = new int[2]); } }

        private int[] m_nAryNoAxis;
        /// <summary>
        /// Four axis slots; AxisCount is read as a separate value and does not change the array's
        /// length.
        /// </summary>
        public int[] AxisNoArray { get { return m_nAryNoAxis ?? (m_nAryNoAxis = new int[4]); } }
        public int AxisCount { get; set; }

        /// <summary>
        /// Each record consumes 8 header items, then IntDataCount - 1 = 4 integers, then 18
        /// doubles: 30 items in all.
        /// </summary>
        public Db119_AspModelApiSpace()
        {
            // Each count is the number of values that block reads and writes.
            this.IntDataCount = 5;
            this.DoubleDataCount = 18;
            this.OffsetDoubleDataCount = 12;
        }

        #region 派生クラスの実装
        protected override bool onRead()
        {
            bool bResult = true;

            this.LayerNoArray[0] = this.readInt();
            this.LayerNoArray[1] = this.readInt();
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
            // bResult is assigned here rather than combined; because it starts true, the result is
            // the same as with &=.
            bResult = this.write(this.LayerNoArray[0]);
            bResult &= this.write(this.LayerNoArray[1]);
            bResult &= this.write(this.AxisNoArray[0]);
            bResult &= this.write(this.AxisNoArray[1]);
            bResult &= this.write(this.AxisNoArray[2]);
            bResult &= this.write(this.AxisNoArray[3]);
            bResult &= this.write(this.AxisCount);
            bResult &= this.write(DataType);
            bResult &= this.writeIntData();
            // The line breaks split the output into header plus integer block, double block, an
            // empty quoted placeholder line, and the offset block.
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

    /// <summary>
    /// Reads only header integers, with no double block. Writes the header and the offset doubles.
    /// </summary>
    public class Db120_AspModelApiSpace : AspModelApi
    {
        public int LayerNo { get; set; }
        public int AxisIndex { get; set; }

        private int[] m_aryNoAxis;
        public int[] AxisNoArray { get { return m_aryNoAxis ?? (m_aryNoAxis = new int[3]); } }

        public int AxisNo { get; set; }

        /// <summary>
        /// Under CreateApiIntData, an IntDataCount of 1 gives a zero-length integer array (1 - 1),
        /// and neither onRead nor onWrite uses the integer block.
        /// </summary>
        public Db120_AspModelApiSpace()
        {
            this.IntDataCount = 1;
            this.DoubleDataCount = 3;
            this.OffsetDoubleDataCount = 3;
        }

        #region 派生クラスの実装
        protected override bool onRead()
        {
            bool bResult = true;

            // Order is layer, AxisIndex, three axes, DataType, AxisNo; because the double block is
            // not read, DoubleDataArray keeps whatever it already held.
            this.LayerNo = this.readInt();
            this.AxisIndex = this.readInt();
            this.AxisNoArray[0] = this.readInt();
            this.AxisNoArray[1] = this.readInt();
            this.AxisNoArray[2] = this.readInt();
            this.DataType = this.readInt();
            this.AxisNo = this.readInt();

            return bResult;
        }

        protected override bool onWrite()
        {
            bool bResult = true;
            // All seven header values go out in the same order onRead takes them, followed by the
            // offsets on the same line.
            bResult &= this.write(this.LayerNo);
            bResult &= this.write(this.AxisIndex);
            bResult &= this.write(this.AxisNoArray[0]);
            bResult &= this.write(this.AxisNoArray[1]);
            bResult &= this.write(this.AxisNoArray[2]);
            bResult &= this.write(this.DataType);
            bResult &= this.write(this.AxisNo);

            // Offset values are never read from the record, so whatever was stored in
            // OffsetDoubleDataArray is written, and zeros if nothing was.
            bResult &= this.writeOffsetDoubleData();
            this.writeLf();

            return bResult;
        }
        #endregion
    }
}
