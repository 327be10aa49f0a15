namespace StbSeq.Seq
{
    /// <summary>
    /// 鋼材断面形状のST-Bridge→ASP形状種別コード
    /// The codes are the ones 004's AspSeqCreateModelStbSectionSteel reads back: 0 H rolled,
    /// 1 H built, 3 box built, 4 box rolled, 5 pipe, 12 C, 13 L, 14 C parallel, 15 L parallel,
    /// 0x10 round bar, 0x15-0x18 T.
    /// </summary>
    public static class StbSectionSteelAspectConverter
    {
        /// <summary>
        /// 柱鋼材断面(Db059)の形状種別
        /// </summary>
        public enum EnumAspectStbSecSteelTypeColumn
        {
            HRoll = 0,
            HBuild = 1,
            BoxBuild = 3,
            BoxRoll = 4,
            Pipe = 5,
            CRollEqualThk = 12,
            LRollEqualThk = 13,
            CRollUnequalThk = 14,
            LRollUnequalThk = 15,
            BarRoll = 0x10,
            TRollIsEdge = 0x15,
            TRollNotEdge = 0x16,
        }

        /// <summary>
        /// 梁鋼材断面(Db076)の形状種別（角形鋼管・鋼管なし）
        /// </summary>
        public enum EnumAspectStbSecSteelTypeGirder
        {
            HRoll = 0,
            HBuild = 1,
            CRollEqualThk = 12,
            LRollEqualThk = 13,
            CRollUnequalThk = 14,
            LRollUnequalThk = 15,
            BarRoll = 0x10,
            TRollIsEdge = 0x15,
            TRollNotEdge = 0x16,
        }

        /// <summary>
        /// 2丁合せ(C/L)の向き。単材は既定値0のまま
        /// </summary>
        public enum EnumCLC
        {
            Chevron = 1,
        }
    }
}
