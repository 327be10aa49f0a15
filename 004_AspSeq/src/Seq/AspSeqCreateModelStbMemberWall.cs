/*
 * Builds one wall member from a source wall record and appends it to the model's wall list. The
 * corners are the crossings of the wall's axis with two other axes on two layers, and any openings
 * found on that wall are added. The corners are found first because both the error check and the
 * opening positions depend on them. If fewer than three corners are found, the method logs an
 * error and returns false without adding the wall.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using StbDataBase.NSXml;
using AspDataBase;
using StbDataBase;
using StbDataBase.NSXml.NSST_BRIDGE;
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
namespace AspSeq.Seq
{
    /// <summary>
    /// 壁部材モデルの生成処理
    /// </summary>
    public class AspSeqCreateModelStbMemberWall : AspSeqCreateModelStbAbst
    {
        protected override bool onDo()
        {
            bool rBlData = true;

            Db035_AspModelMemberWall modelDb35 = AspModel as Db035_AspModelMemberWall;

            StbWall modelStbWall = new StbWall();
            modelStbWall.Id = createMemberId(modelDb35);


            Db010_AspModelNameSection modelDb10 = ModelMng.GetDb10SectionNameModel(modelDb35.SectionNo);
            if (modelDb10 != null)
                modelStbWall.Name = modelDb10.Name;

            Db082_AspModelSectionWall modelDb82 = ModelMng.GetDb82WallSectionModel(modelDb35.SectionNo);
            modelStbWall.SectionId = this.getSectionId(modelDb82, false, false);

            modelStbWall.StructureKind = StbWall.EnumKindStructureWall.RC; // G
            modelStbWall.LayoutKind = StbWall.EnumKindLayOutWall.ON_GIRDER; // G
            modelStbWall.RightThick = 0; // G
            modelStbWall.LeftThick = 0; // G
            modelStbWall.WallKind = StbWall.EnumKindWall.WALL_NORMAL; // G
            modelStbWall.TopSlit = 0d; // G
            modelStbWall.BottomSlit = 0d; // G
            modelStbWall.RightSlit = 0d; // G
            modelStbWall.LeftSlit = 0d; // G
            modelStbWall.OutsideType = StbWall.EnumTyoeOutSideWall.TYPE_PLUS; // G

            List<StbNode> lstWallNode = new List<StbNode>();
            int nLayerCurrent = modelDb35.LayerNoArray[0];
            int nLayerNext = modelDb35.LayerNoArray[1];

            StbNode stbNodeTmp = null;
            // Corners are taken at AxisNoArray[0] then [1] on the first layer, then [1] then [0]
            // on the second layer, so the four nodes go round the wall face in order.
            stbNodeTmp = getNodeModel(nLayerCurrent, modelDb35.AxisNo, modelDb35.AxisNoArray[0]);
            if (stbNodeTmp != null)
                lstWallNode.Add(stbNodeTmp);

            stbNodeTmp = getNodeModel(nLayerCurrent, modelDb35.AxisNo, modelDb35.AxisNoArray[1]);
            if (stbNodeTmp != null)
                lstWallNode.Add(stbNodeTmp);

            stbNodeTmp = getNodeModel(nLayerNext, modelDb35.AxisNo, modelDb35.AxisNoArray[1]);
            if (stbNodeTmp != null)
                lstWallNode.Add(stbNodeTmp);

            stbNodeTmp = getNodeModel(nLayerNext, modelDb35.AxisNo, modelDb35.AxisNoArray[0]);
            if (stbNodeTmp != null)
                lstWallNode.Add(stbNodeTmp);


            // Missing corners are skipped above, so a wall that loses one corner still passes with
            // three nodes.
            if (lstWallNode.Count < 3)
            {
                rBlData = false;
                this.logError(string.Format(
                    "壁配置失敗：LayerNo.{0} LayerNo.{1} AxisNo.{2} AxisNo.{3} AxisNoWall.{4}",
                    modelDb35.LayerNoArray[0], modelDb35.LayerNoArray[1],
                    modelDb35.AxisNoArray[0], modelDb35.AxisNoArray[1], modelDb35.AxisNo));

                return rBlData;
            }

            // Openings are looked up by the wall's axis and its found corner nodes; each opening
            // gets its section from its own SectionNo.
            List<Db038_AspModelMemberOpen> lstOpeningMembers = ModelMng.GetDb38OpenMemberModels(modelDb35.AxisNo, lstWallNode);
            foreach (Db038_AspModelMemberOpen modelDb38 in lstOpeningMembers)
            {
                Db083_AspModelSectionOpen modelDb83 = ModelMng.GetDb83OpenSectionModel(modelDb38.SectionNo);
                StbOpen modelStbOpen = new StbOpen();
                modelStbOpen.SectionId = this.getSectionId(modelDb83, false, false);

                double[] aryLenOpenPlanFromStart = new double[2];
                // PositionX is the plan distance from the wall's first kept corner to the
                // opening's first node, ignoring height. PositionY is the height difference
                // between them. For example, corner (0,0,0) and opening node (3,4,1.5) give
                // PositionX 5 and PositionY 1.5. Because of the square root, PositionX is never
                // negative.
                aryLenOpenPlanFromStart[0] = lstWallNode[0].X - modelDb38.Nodes[0].X;
                aryLenOpenPlanFromStart[1] = lstWallNode[0].Y - modelDb38.Nodes[0].Y;
                modelStbOpen.PositionX = Math.Sqrt(aryLenOpenPlanFromStart[0] * aryLenOpenPlanFromStart[0] + aryLenOpenPlanFromStart[1] * aryLenOpenPlanFromStart[1]);
                modelStbOpen.PositionY = modelDb38.Nodes[0].Z - lstWallNode[0].Z;

                // The opening's size comes from its section's width and height, not from its
                // nodes.
                modelStbOpen.LengthX = modelDb83.Width;
                modelStbOpen.LengthY = modelDb83.Height;

                modelStbWall.OpenList.Add(modelStbOpen);
            }

            foreach (StbNode stbNode in lstWallNode)
            {
                StbNodeid stbNodeId = new StbNodeid();
                stbNodeId.NodeId = stbNode.Id;
                modelStbWall.NodeIdList.Add(stbNodeId);
            }

            StBridgeMngModel.Root_StbModel.MemberMngModel.WallMemberModelList.Add(modelStbWall);

            return rBlData;
        }
    }
}
