/*
 * Holds a node record on the block model: layer, two axis numbers and DataType, then the integer
 * and double blocks. These are written out over four lines, with an empty quoted placeholder
 * before the offsets. The enums give names to slot indexes for the Get and Set methods.
 */
namespace AspDataBase.Model
{
    public class Db117_AspModelApiNode : AspModelApi
    {
        /// <summary>
        /// AxisNoArrayの添字
        /// </summary>
        public enum TypeAxisArray { x, y }
        /// <summary>
        /// IntDataArrayの添字
        /// </summary>
        public enum TypeAInt { Id, SectionNo, MemberKind, Zero, Zero1, ThisSectionNo }
        /// <summary>
        /// DoubleDataArrayの添字
        /// </summary>
        public enum TypeADbl { x, y, z, Zero, Zero1 }

        public int LayerNo { get; set; }

        private int[] m_nAryNoAxis;
        public int[] AxisNoArray { get { return m_nAryNoAxis ?? (m_nAryNoAxis = new int[2]); } }
        /// <summary>
        /// Each record consumes 4 header items, 5 integers (6 - 1) and 5 doubles: 14 items in all.
        /// </summary>
        public Db117_AspModelApiNode()
        {
            // Each count is the number of values that block reads and writes.
            this.IntDataCount = 6;
            this.DoubleDataCount = 5;
            this.OffsetDoubleDataCount = 3;
        }

        #region 派生クラスの実装
        protected override bool onRead()
        {
            bool bResult = true;

            this.LayerNo = this.readInt();
            this.AxisNoArray[0] = this.readInt();
            this.AxisNoArray[1] = this.readInt();
            // DataType is the last header value, read just before readIntData, whose count leaves
            // it out.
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
            bResult &= this.write(DataType);
            bResult &= this.writeIntData();

            this.writeLf();
            bResult &= this.writeDoubleData();
            this.writeLf();

            bResult &= this.write("");      //構成点
            this.writeLf();

            bResult &= this.writeOffsetDoubleData();
            this.writeLf();

            return bResult;
        }
        #endregion
    }
}
