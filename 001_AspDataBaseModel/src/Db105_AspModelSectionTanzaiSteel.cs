/*
 * Reads, writes and compares one record of three integers, read and written in the same order with
 * a line feed after the write.
 */
namespace AspDataBase.Model
{
    public class Db105_AspModelSectionTanzaiSteel : AspModelAbst
    {
        #region プロパティ

        public override int No { get; set; }
        public int SteelNo { get; set; }
        public int Direction { get; set; }

        #endregion // プロパティ

        #region 読込み

        protected override bool onRead()
        {
            bool ret = true;

            // Reads the fields in the same order onWrite writes them, so reordering either method
            // breaks the round trip.
            No = readInt();
            SteelNo = readInt();
            Direction = readInt();
            return ret;
        }

        #endregion // 読込み

        #region 書込み

        protected override bool onWrite()
        {
            bool ret = true;
            // When isApiRecord is set, No is written negated, e.g. 7 becomes -7.
            ret &= write(isApiRecord ? -No : No); // No
            ret &= write(SteelNo);
            ret &= write(Direction);
            writeLf();
            return ret;
        }

        #endregion // 書込み

        #region 比較処理

        protected override bool onEquals(AspModelAbst model)
        {
            bool ret = false;

            // A model of any other type gives false.
            var p = model as Db105_AspModelSectionTanzaiSteel;
            if (p == null)
                return ret;
            // No is ignored, so records differing only in No still compare equal.
            if (Direction != p.Direction)
                return ret;
            if (SteelNo != p.SteelNo)
                return ret;
            ret = true;
            return ret;
        }

        #endregion // 比較処理
    }
}
