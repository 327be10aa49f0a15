using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
namespace AspSeq.Seq
{
    /// <summary>
    /// ST-Bridge杭情報モデル作成【杭部材情報：杭】クラス
    /// 鉄筋砲弾杭の場合指定できるのは、一枚の断面情報のみ
    /// </summary>
    public class AspSeqCreateModelStbMemberPile : AspSeqCreateModelStbAbst
    {
        /// <summary>
        /// シーケンス実行
        /// </summary>
        /// <returns></returns>
        protected override bool onDo()
        {
            bool br = true;

            // The cast assumes this sequence only ever runs with a footing member model.
            Db032_AspModelMemberFndFooting drMemberFoot = (Db032_AspModelMemberFndFooting)AspModel;
            Db087_AspModelSectionFoundation drSectionFndFoot = ModelMng.GetDb87FootingFndSectionModel(drMemberFoot.SectionNo);
            Db091_AspModelSectionPile drSectionPile = ModelMng.GetDb91PileSectionModel(drMemberFoot.PileSectionNo);

            // Both the footing section (SectionNo) and the pile section (PileSectionNo) must
            // exist. Otherwise false is returned and no pile member is added.
            if (drSectionFndFoot == null || drSectionPile == null)
            {
                br = false;
                return br;
            }

                //ST-Bridge杭情報へ出力
            StbPile pile = new StbPile();
            pile.Id = createMemberId(drMemberFoot);
            Db010_AspModelNameSection diNs = ModelMng.GetDb10SectionNameModel(drMemberFoot.SectionNo);
            if (diNs != null)
            {
                pile.Name = diNs.Name;
            }
            // The node is located by layer and two axis numbers. If none is found, NodeId keeps
            // its default.
            StbNode node = getNodeModel(drMemberFoot.LayerNo, drMemberFoot.AxisNoArray[0], drMemberFoot.AxisNoArray[1]);
            if (node != null)
            {
                pile.NodeId = node.Id;
            }
            pile.SectionId = getSectionId(drSectionPile);
            pile.StructureKind = StbPile.EnumKindStructurePile.RC;
            // The kind depends on which numbers are set. Both zero (PHC) gives RC, both set gives
            // RC, and exactly one set (SC) gives SRC. This always overwrites the RC set just above.
            if (drSectionFndFoot.ConcreteNo == 0 && drSectionFndFoot.BarNo == 0)
            {
                pile.StructureKind = StbPile.EnumKindStructurePile.RC;
            }
            else if (drSectionFndFoot.ConcreteNo != 0 && drSectionFndFoot.BarNo != 0)
            {
                pile.StructureKind = StbPile.EnumKindStructurePile.RC;
            }
            else
            {
                pile.StructureKind = StbPile.EnumKindStructurePile.SRC;
            }
            // Offsets are scaled by 0.1. Example: 250 becomes 25.0.
            pile.OffsetX = drMemberFoot.OffsetArray[0] * 0.1;
            pile.OffsetY = drMemberFoot.OffsetArray[1] * 0.1;
            // The sign is flipped. Example: DataArray[1]=1500 gives TopLevel -1500.
            pile.TopLevel = -drSectionPile.DataArray[1];
            pile.HeadLength = drSectionPile.LengthArray[0];
            pile.FootLength = drSectionPile.LengthArray[1];
            // The total length sums three entries, though only the first two are stored
            // separately. Example: 1000 + 8000 + 1000 = 10000.
            pile.AllLength = drSectionPile.LengthArray[0] + drSectionPile.LengthArray[1] + drSectionPile.LengthArray[2];
            StBridgeMngModel.Root_StbModel.MemberMngModel.PileMemberModelList.Add(pile);

            return br;
        }
    }
}
