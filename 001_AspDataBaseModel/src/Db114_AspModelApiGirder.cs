/*
 * Holds a girder record on the block model: LayerNo, AxisNo, two axis numbers and DataType, then
 * the integer and double blocks, written back over four lines in the same way as the other block
 * records. The three enums name array slots by index for callers of the Get and Set methods.
 */
namespace AspDataBase.Model
{
    public class Db114_AspModelApiGirder : AspModelApi
    {
        /// <summary>
        /// AxisNoArrayの添字
        /// </summary>
        public enum TypeAxisArray { x, y }
        /// <summary>
        /// IntDataArrayの添字
        /// </summary>
        public enum TypeAInt { Id, SectionNo, MemberKind, ThisSectionNo, Zero }
        /// <summary>
        /// DoubleDataArrayの添字
        /// </summary>
        public enum TypeADbl { x, y, z, xe, ye, ze }

        public int LayerNo { get; set; }
        public int AxisNo { get; set; }

        private int[] m_nAryNoAxis;
        public int[] AxisNoArray { get { return m_nAryNoAxis ?? (m_nAryNoAxis = new int[2]); } }

        /// <summary>
        /// Each record consumes 5 header items, 4 integers (IntDataCount 5 minus DataType) and 6
        /// doubles: 15 items in all.
        /// </summary>
        public Db114_AspModelApiGirder()
        {
            // Each count is the number of values that block reads and writes.
            this.IntDataCount = 5;
            this.DoubleDataCount = 6;
            this.OffsetDoubleDataCount = 6;
        }

        #region 派生クラスの実装
        protected override bool onRead()
        {
            bool bResult = true;

            this.LayerNo = this.readInt();
            // AxisNo is read between LayerNo and the axis pair, and onWrite keeps the same order.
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
            bResult &= this.write(this.LayerNo);
            bResult &= this.write(this.AxisNo);
            bResult &= this.write(this.AxisNoArray[0]);
            bResult &= this.write(this.AxisNoArray[1]);
            bResult &= this.write(DataType);
            bResult &= this.writeIntData();

            this.writeLf();
            bResult &= this.writeDoubleData();
            this.writeLf();

            // The placeholder line ' ""' sits between the doubles and the offsets.
            bResult &= this.write("");      //構成点未実装
            this.writeLf();

            bResult &= this.writeOffsetDoubleData();
            this.writeLf();

            return bResult;
        }
        #endregion
    }
}
