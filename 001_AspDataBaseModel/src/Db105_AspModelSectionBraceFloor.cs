/*
 * Holds one floor brace record of three integers: number, steel size number and direction. onRead
 * and onWrite move them in that order on one line, with No negated on write when isApiRecord is
 * set. onEquals matches on direction and steel number only, so No plays no part.
 */
namespace AspDataBase.Model {
    /// <summary>
    /// 面置ブレース
    /// </summary>
    public class Db105_AspModelSectionBraceFloor : AspModelAbst {
        /// <summary>
        /// No.
        /// </summary>
        public override int No { get; set; }
        /// <summary>
        /// 面置ブレース鉄骨サイズ
        /// </summary>
        public int SteelNo { get; set; }
        /// <summary>
        /// 面置きブレースの向き
        /// </summary>
        public int Direction { get; set; }

        protected override bool onRead() {
            bool flg = true;

            //No.
			No = readInt();
			//面置ブレース鉄骨サイズ
			SteelNo = readInt();
			//面置きブレースの向き
			Direction = readInt();

            return flg;
        }
        protected override bool onWrite() {
            bool flg = true;

            // With isApiRecord set, No 3 is written as -3; onRead stores the sign it reads without
            // reversing it.
            flg &= write(isApiRecord ? -No : No);
            flg &= write(SteelNo);
            flg &= write(Direction);
            writeLf();
            return flg;
        }
        protected override bool onEquals(AspModelAbst model) {
            bool flg = false;
            Db105_AspModelSectionBraceFloor dbModel = model as Db105_AspModelSectionBraceFloor;
            if(dbModel == null) {
                return flg;
            }

            if(Direction != dbModel.Direction) {
                    return flg;
                }
            if(SteelNo != dbModel.SteelNo) {
                    return flg;
                }
            flg = true;
            return flg;
        }
    }
}
