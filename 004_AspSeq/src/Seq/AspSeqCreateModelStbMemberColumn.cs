/*
 * Builds one STB column from a column member record. The top node is taken on the second layer and
 * the bottom node on the first, both where the two axes of AxisNoArray cross. The section looked
 * up on the first layer sets both the section id and the structure kind, and the kind in turn
 * decides the bottom joint. The finished column is appended to the shared column list, while a
 * missing node is logged and returns false with nothing added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalnoVo;
using static TalnoVo.KsGeo;
using StbDataBase.NSXml.NSST_BRIDGE;

using AspDataBase.Model;
using AspDataBase;

using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;


namespace AspSeq.Seq
 {
    public class AspSeqCreateModelStbMemberColumn : AspSeqCreateModelStbAbst
    {
        protected override bool onDo()
        {
            bool bRes = true;

            Db024_AspModelMemberColumn modelMember = this.AspModel as Db024_AspModelMemberColumn;
            // The section may be null; the structure kind then keeps its RC default.
            Db047_AspModelSectionColumn modelStbSection = ModelMng.GetDb47ColumnSectionModel(modelMember.SectionNo, modelMember.LayerNoArray[0]);



            //STB追加
            StbColumn modelStbColumn = new StbColumn();
            modelStbColumn.Id = this.createMemberId(modelMember);
            Db010_AspModelNameSection modelSectionName = ModelMng.GetDb10SectionNameModel(modelMember.SectionNo);
            if (modelSectionName != null)
            {
                modelStbColumn.Name = modelSectionName.Name;
            }

            int iLayerNo1 = modelMember.LayerNoArray[0];
            int iLayerNo2 = modelMember.LayerNoArray[1];


            List<StbNode> modelNodeList = new List<StbNode>();

            StbNode modelNodeColumn1 = getNodeModel(iLayerNo2, modelMember.AxisNoArray[0], modelMember.AxisNoArray[1]);
            if (modelNodeColumn1 != null) modelNodeList.Add(modelNodeColumn1);
            StbNode modelNodeColumn2 = getNodeModel(iLayerNo1, modelMember.AxisNoArray[0], modelMember.AxisNoArray[1]);
            if (modelNodeColumn2 != null) modelNodeList.Add(modelNodeColumn2);

            // Both nodes must exist, so after this check modelNodeColumn1 and modelNodeColumn2 are
            // non-null.
            if (modelNodeList.Count < 2)
            {
                bRes = false;
                this.logError(string.Format("柱配置失敗：LayerNo{0} LayerNo{1} AxisNo{2} AxisNo{3}"
                    , modelMember.LayerNoArray[0], modelMember.LayerNoArray[1], modelMember.AxisNoArray[0], modelMember.AxisNoArray[1]));
                return bRes;
            }

            modelStbColumn.TopNodeId = modelNodeColumn1.Id;
            modelStbColumn.BottomNodeId = modelNodeColumn2.Id;
            // DirectionX is in radians; it is converted to degrees and passed through
            // normalizeDegree.
            modelStbColumn.Rotate = this.normalizeDegree(KsGeo.Geo.RadToDeg(modelMember.DirectionX));
            modelStbColumn.SectionId = this.getSectionId(modelStbSection, false, false);

            // When getOffset returns null, OffsetX and OffsetY are left unset.
            KsPoint offsetPt = this.getOffset(typeof(Db024_AspModelMemberColumn), modelMember.LayerNoArray, modelMember.AxisNoArray);
            if (offsetPt != null)
            {
                modelStbColumn.OffsetX = offsetPt.X;
                modelStbColumn.OffsetY = offsetPt.Y;
            }

            modelStbColumn.StartThickX = 0;
            modelStbColumn.StartThickY = 0;
            modelStbColumn.EndThickX = 0;
            modelStbColumn.EndThickY = 0;

            //部材種類の設定
            //全部RCとして扱う
            modelStbColumn.StructureKind = StbColumn.EnumKindStructureClm.RC;
            // The kind follows which of ConcreteNo, AxialBarNoArray[0] and the two steel numbers
            // are nonzero. Concrete and bars without steel give RC, and steel alone gives S. All
            // three give SRC, while concrete and steel without bars give CFT. Any other mix, such
            // as bars without concrete, falls back to RC.
            if (modelStbSection != null)
            {
                if (modelStbSection.ConcreteNo != 0 &&
                    modelStbSection.AxialBarNoArray[0] != 0 &&
                    modelStbSection.SteelNoArray[0] == 0 &&
                    modelStbSection.SteelNoArray[1] == 0)
                {   //RC造
                    modelStbColumn.StructureKind = StbColumn.EnumKindStructureClm.RC;
                }
                else if (modelStbSection.ConcreteNo == 0 &&
                 modelStbSection.AxialBarNoArray[0] == 0 &&
                 (modelStbSection.SteelNoArray[0] != 0 ||
                 modelStbSection.SteelNoArray[1] != 0))
                {   //Ｓ造
                    modelStbColumn.StructureKind = StbColumn.EnumKindStructureClm.S;
                }
                else if (modelStbSection.ConcreteNo != 0 &&
                         modelStbSection.AxialBarNoArray[0] != 0 &&
                         (modelStbSection.SteelNoArray[0] != 0 ||
                         modelStbSection.SteelNoArray[1] != 0))
                {   //SRC造
                    modelStbColumn.StructureKind = StbColumn.EnumKindStructureClm.SRC;
                }
                else if (modelStbSection.ConcreteNo != 0 &&
                         modelStbSection.AxialBarNoArray[0] == 0 &&
                         (modelStbSection.SteelNoArray[0] != 0 ||
                         modelStbSection.SteelNoArray[1] != 0))
                {   //CFT造
                    modelStbColumn.StructureKind = StbColumn.EnumKindStructureClm.CFT;
                }
                else
                {
                    modelStbColumn.StructureKind = StbColumn.EnumKindStructureClm.RC;
                }
            }

            //部材種類によって継手位置
            if (modelStbColumn.StructureKind == StbColumn.EnumKindStructureClm.S ||
                modelStbColumn.StructureKind == StbColumn.EnumKindStructureClm.SRC)
            {
                // Only S and SRC columns take the member's JointPos as a bolted bottom joint; RC
                // and CFT columns get a bottom joint of 0 with no kind.
                modelStbColumn.BottomJoint = modelMember.JointPos;
                modelStbColumn.BottomJointKind = StbColumn.EnumKindJointClm.BOLT;
            }
            else
            {
                modelStbColumn.BottomJoint = 0;
                modelStbColumn.BottomJointKind = StbColumn.EnumKindJointClm.NULL;
            }

            //入力情報はない
            modelStbColumn.TopJoint = 0;
            modelStbColumn.TopJointKind = StbColumn.EnumKindJointClm.NULL;
     
            // Both ends are always fixed, whatever the structure kind.
            modelStbColumn.TopCondition = StbColumn.EnumConditionClm.FIX;
            modelStbColumn.BottomCondition = StbColumn.EnumConditionClm.FIX;

            // The column is added only after both nodes were found; every field is set before this
            // point.
            StBridgeMngModel.Root_StbModel.MemberMngModel.ColumnMemberModelList.Add(modelStbColumn);

            return bRes;
        }
    }
}
