/*
 * Builds one STB footing from a foundation footing member record, placed at the node for its layer
 * and two axes. It sets rotation, scaled offsets and section, takes the bottom level from the
 * section's concrete record, and appends the footing to the shared footing list. A missing node is
 * not treated as an error: NodeId stays unset and the method still returns true.
 */
using TalnoVo;
using static TalnoVo.KsGeo;
using StbDataBase.NSXml.NSST_BRIDGE;

using AspDataBase.Model;
using AspDataBase;

using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;


namespace AspSeq.Seq
 {
    public class AspSeqCreateModelStbMemberFooting : AspSeqCreateModelStbAbst
    {
        protected override bool onDo()
        {
            bool bRes = true;

            Db032_AspModelMemberFndFooting modelFootingMember = this.AspModel as Db032_AspModelMemberFndFooting;

            //STB追加
            StbFooting modelStbFooting = new StbFooting();
            modelStbFooting.Id = this.createMemberId(modelFootingMember);
            Db010_AspModelNameSection modelSectionName = ModelMng.GetDb10SectionNameModel(modelFootingMember.SectionNo);
            if (modelSectionName != null)
            {
                modelStbFooting.Name = modelSectionName.Name;
            }

            int iLayerNo = modelFootingMember.LayerNo;
            StbNode modelNodeFooting = this.getNodeModel(iLayerNo, modelFootingMember.AxisNoArray[0], modelFootingMember.AxisNoArray[1]);
            if (modelNodeFooting != null) modelStbFooting.NodeId = modelNodeFooting.Id;

            modelStbFooting.Rotate = this.normalizeDegree(KsGeo.Geo.RadToDeg(modelFootingMember.Direction));
            // Each stored offset is scaled by 0.1, so a stored 250 becomes 25.
            modelStbFooting.OffsetX = modelFootingMember.OffsetArray[0] * 0.1;
            modelStbFooting.OffsetY = modelFootingMember.OffsetArray[1] * 0.1;

            double bottomLevel = 0;
            if (modelFootingMember != null)
            {
                // The bottom level is the Length of the Db088 concrete record named by the
                // section's ConcreteNo; it stays 0 when either record is missing.
                Db087_AspModelSectionFoundation modelFooting = ModelMng.GetDb87FootingFndSectionModel(modelFootingMember.SectionNo);
                if (modelFooting != null)
                {
                    Db088_AspModelSectionFoundationConcrete modelConcrete = ModelMng.GetDb88ConcreteFootingFndSectionModel(modelFooting.ConcreteNo);
                    bottomLevel = modelConcrete != null ? modelConcrete.Length : 0;
                }
                modelStbFooting.SectionId = this.getSectionId(modelFooting, false, false);
            }
            // All thickness values are written as 0.
            modelStbFooting.BottomLevel = bottomLevel;
            modelStbFooting.StartThickX = 0;
            modelStbFooting.StartThickY = 0;
            modelStbFooting.EndThickX = 0;
            modelStbFooting.EndThickY = 0;
            modelStbFooting.TopThick = 0;
            modelStbFooting.BottomThick = 0;

            StBridgeMngModel.Root_StbModel.MemberMngModel.FootingFndMemberModelList.Add(modelStbFooting);

            return bRes;
        }
    }
}
