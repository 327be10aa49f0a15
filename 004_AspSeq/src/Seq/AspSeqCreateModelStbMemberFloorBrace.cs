/*
 * Turns one floor brace record from the source model into a StbBrace and appends it to the STB
 * brace member list. The brace takes its name and section from the section tables and is set to
 * steel, with pinned ends and BraceFuture set to TENSION. It is anchored on two opposite corners
 * of the grid bay named by its four axis numbers. When AspModel is not a Db106 record, the step
 * adds nothing and still reports success.
 */
using System.Collections.Generic;



using TalnoVo;

using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace AspSeq.Seq
{
    /// <summary>
    /// STB形式のブレース修正役務
    /// </summary>
    public class AspSeqCreateModelStbMemberFloorBrace : AspSeqCreateModelStbAbst
    {
        protected override bool onDo()
        {
            bool bSuccess = true;

            Db106_AspModelMemberBraceFloor AspBrace = AspModel as Db106_AspModelMemberBraceFloor;

            if (AspBrace != null)
            {

                //ブレースの追加
                StbBrace StbBrace = new StbBrace();

                StbBrace.Id = createMemberId(AspBrace);

                // The name is optional: when no Db010 record exists for the section number, the
                // brace keeps no name and processing continues.
                Db010_AspModelNameSection StrName = ModelMng.GetDb10SectionNameModel(AspBrace.SectionNo);
                if (StrName != null)
                {
                    StbBrace.Name = StrName.Name;
                }


                StbBrace.SectionId = getSectionId(ModelMng.GetDb105TanzaiSteelSectionModel(AspBrace.SectionNo), false, false);

                //ブレースの力学モデル
                StbBrace.StructureKind = StbBrace.EnumKindStructureBrace.S;

                StbBrace.StartCondition = StbBrace.EnumConditionBrace.PIN;
                StbBrace.EndCondition = StbBrace.EnumConditionBrace.PIN;

                StbBrace.BraceFuture = StbBrace.EnumFutureBrace.TENSION;

                //ブレースの節点
                List<StbNode> lstNode = new List<StbNode>();

                StbNode UpNode = null;
                int layerNo = AspBrace.LayerNo;

                // Corners are looked up in ring order (0,2), (0,3), (1,3), (1,2), so neighbouring
                // list entries share an axis and entries two apart are diagonal.
                UpNode = getNodeModel(layerNo, AspBrace.AxisNoArray[0], AspBrace.AxisNoArray[2]);
                if (UpNode != null)
                {
                    lstNode.Add(UpNode);
                }

                UpNode = getNodeModel(layerNo, AspBrace.AxisNoArray[0], AspBrace.AxisNoArray[3]);
                if (UpNode != null)
                {
                    lstNode.Add(UpNode);
                }

                UpNode = getNodeModel(layerNo, AspBrace.AxisNoArray[1], AspBrace.AxisNoArray[3]);
                if (UpNode != null)
                {
                    lstNode.Add(UpNode);
                }

                UpNode = getNodeModel(layerNo, AspBrace.AxisNoArray[1], AspBrace.AxisNoArray[2]);
                if (UpNode != null)
                {
                    lstNode.Add(UpNode);
                }


                //節点数が通芯数と一致しない場合は失敗
                if (lstNode.Count != AspBrace.AxisCount)
                {
                    // A corner that getNodeModel cannot find leaves the list short of AxisCount.
                    // The failure is then logged, the brace is not added, and false is returned.
                    bSuccess = false;

                    logError(string.Format("ブレース配置失敗：LayerNo.{0} AxisNo.{1} AxisNo.{2} AxisNo.{3} AxisNo.{4}", AspBrace.LayerNo, AspBrace.AxisNoArray[0], AspBrace.AxisNoArray[1], AspBrace.AxisNoArray[2], AspBrace.AxisNoArray[3]));


                    return bSuccess;
                }

                // 対角の節点を結ぶ
                StbBrace.StartNodeId = lstNode[0].Id;
                // With all four corners, Count / 2 is 2, so the brace runs from corner (0,2) to
                // the opposite corner (1,3).
                StbBrace.EndNodeId = lstNode[lstNode.Count / 2].Id;

                StBridgeMngModel.Root_StbModel.MemberMngModel.BraceMemberModelList.Add(StbBrace);
            }

        	return bSuccess;
        }
    }
}
