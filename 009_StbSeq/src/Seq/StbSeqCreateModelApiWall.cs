/*
 * Turns one source wall into an API wall record, plus one API record per wall opening, and appends
 * each to the shared model list through addModel. onDo first checks that StbModel is a wall. It
 * then fills the wall's identity and packed section numbers from SectionInf and copies four corner
 * coordinates from the wall's node list. For node lists other than three, it also computes a plan
 * offset. Opening records are placed along the wall's first edge and read the corner and offset
 * values already written into the wall record, so the wall record must be filled before the
 * opening loop runs.
 */
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using StbSeq.Model;
using System.Collections.Generic;
using System.Linq;

namespace StbSeq.Seq
{
    /// <summary>
    /// Asp APIデータ作成シーケンス(壁)
    /// </summary>
    public class StbSeqCreateModelApiWall : StbSeq.Seq.StbSeqCreateModelAbst
    {
        /// <summary>
        /// Folded into the wall's encoded section number as -(10000 × section number + this value),
        /// so the absolute value's last four digits hold 82 and the digits above them hold the
        /// section number.
        /// </summary>
        private readonly int s_nNoRecWall = 82;
        /// <summary>
        /// Same encoding for each opening record, but built on the opening's own section number
        /// from getSectionNo_Open rather than SectionInf.
        /// </summary>
        private readonly int s_nNoRecOpen = 83;

        /// <summary>
        /// 一連の処理
        /// </summary>
        protected override bool onDo()
        {
            bool bRet = true;

            // 型確認
            StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbWall modelStbWall
                = this.StbModel as StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbWall;
            // A StbModel that is not a wall ends the step with false before any record is built or
            // added.
            if (modelStbWall == null)
            {
                bRet = false;
                return bRet;
            }

            // Api Wall
            Db118_AspModelApiWall modelAspApiWall = new Db118_AspModelApiWall();
            modelAspApiWall.LayerNoArray[0] = 0;
            modelAspApiWall.LayerNoArray[1] = 0;
            modelAspApiWall.AxisNo = 0;
            modelAspApiWall.AxisNoArray[0] = 0;
            modelAspApiWall.AxisNoArray[1] = 0;
            modelAspApiWall.DataType = 101;
            modelAspApiWall.IntDataArray[0] = modelStbWall.Id;
            // Stbの壁Noは-82で固定
            modelAspApiWall.IntDataArray[1] = (-(10000 * this.SectionInf.AspEachSectionNo + s_nNoRecWall));
            modelAspApiWall.IntDataArray[2] = 0;
            // Both section numbers are packed into one integer: common 3 with each 5 gives 30005,
            // while equal numbers, say both 3, store only 30000, leaving the low four digits zero.
            modelAspApiWall.IntDataArray[3] = ((this.SectionInf.AspCommonSectionNo != this.SectionInf.AspEachSectionNo) ?
                 (10000 * this.SectionInf.AspCommonSectionNo + this.SectionInf.AspEachSectionNo) :
                 10000 * this.SectionInf.AspCommonSectionNo);
            modelAspApiWall.IntDataArray[4] = 0;
            modelAspApiWall.IntDataArray[5] = 0;


            // Any count other than three takes the else branch, which reads entries 0 to 3; it
            // needs at least four entries, ignores any beyond the fourth, and a shorter list
            // throws ArgumentOutOfRangeException.
            List<StbNodeid> lstNodeids = modelStbWall.NodeIdList;
            // 並びは時計回り始まり点
            if (lstNodeids.Count == 3)
            {
                // 3 nodeは四角形に変えて保存する
                for (int j = 0; j < 4; j++)
                {

                    // The last node is also the fourth corner, so the corners are nodes 0, 1, 2
                    // and 2: the four-node layout below with its last two corners equal.
                    StbNode stbNode = getNodeModel(lstNodeids[System.Math.Min(j, 2)].NodeId);
                    // Corner j fills slots 3j to 3j+2 as X, Y, Z, so j from 0 to 3 covers slots 0
                    // to 11; this branch does not write OffsetDoubleDataArray.
                    modelAspApiWall.DoubleDataArray[j * 3] = stbNode.X;
                    modelAspApiWall.DoubleDataArray[j * 3 + 1] = stbNode.Y;
                    modelAspApiWall.DoubleDataArray[j * 3 + 2] = stbNode.Z;
                }

            }
            else
            {
                // Node count	頂点（節点）数	2(Rectangle) or 4(Trapezoid)
                int[] naNodeIds = new int[4] { lstNodeids[0].NodeId, lstNodeids[1].NodeId, lstNodeids[2].NodeId, lstNodeids[3].NodeId };
                // 各頂点の接点のXYZ値を取得する
                int nNodeCount = lstNodeids.Count;
                StbNode[] lstNodeModel = new StbNode[4] { 
                    getNodeModel(naNodeIds[0]), 
                    getNodeModel(naNodeIds[1]), 
                    getNodeModel(naNodeIds[2]), 
                    getNodeModel(naNodeIds[3])
                };

                // 各頂点の座標を設定する

                modelAspApiWall.DoubleDataArray[0] = lstNodeModel[0].X;
                modelAspApiWall.DoubleDataArray[1] = lstNodeModel[0].Y;
                modelAspApiWall.DoubleDataArray[2] = lstNodeModel[0].Z;
                modelAspApiWall.DoubleDataArray[3] = lstNodeModel[1].X;
                modelAspApiWall.DoubleDataArray[4] = lstNodeModel[1].Y;
                modelAspApiWall.DoubleDataArray[5] = lstNodeModel[1].Z;

                // Source nodes 3 and 2 become the third and fourth corners in that order; in both
                // branches slots 0 to 5 hold the edge from node 0 to node 1, which the openings
                // are measured along.
                modelAspApiWall.DoubleDataArray[6] = lstNodeModel[3].X;
                modelAspApiWall.DoubleDataArray[7] = lstNodeModel[3].Y;
                modelAspApiWall.DoubleDataArray[8] = lstNodeModel[3].Z;
                modelAspApiWall.DoubleDataArray[9] = lstNodeModel[2].X;
                modelAspApiWall.DoubleDataArray[10] = lstNodeModel[2].Y;
                modelAspApiWall.DoubleDataArray[11] = lstNodeModel[2].Z;

                // 依存オフセットを求める
                double dOffsetX = 0;
                double dOffsetY = 0;
                // The offset comes only from the plan positions of the first two corners and the
                // wall's Offset value; the resulting X and Y are then given to all four corners
                // with zero Z, so every corner shifts by one vector.
                GetOffset(
                    lstNodeModel[0].X, lstNodeModel[0].Y,
                    lstNodeModel[1].X, lstNodeModel[1].Y,
                    modelStbWall.Offset, ref dOffsetX, ref dOffsetY);

                modelAspApiWall.OffsetDoubleDataArray[0] = dOffsetX;
                modelAspApiWall.OffsetDoubleDataArray[1] = dOffsetY;
                modelAspApiWall.OffsetDoubleDataArray[2] = 0;
                modelAspApiWall.OffsetDoubleDataArray[3] = dOffsetX;
                modelAspApiWall.OffsetDoubleDataArray[4] = dOffsetY;
                modelAspApiWall.OffsetDoubleDataArray[5] = 0;
                modelAspApiWall.OffsetDoubleDataArray[6] = dOffsetX;
                modelAspApiWall.OffsetDoubleDataArray[7] = dOffsetY;
                modelAspApiWall.OffsetDoubleDataArray[8] = 0;
                modelAspApiWall.OffsetDoubleDataArray[9] = dOffsetX;
                modelAspApiWall.OffsetDoubleDataArray[10] = dOffsetY;
                modelAspApiWall.OffsetDoubleDataArray[11] = 0;
            }

            // The wall is added before its openings, so each opening record follows its wall in
            // the model list.
            addModel(modelAspApiWall);


            StbLstOpen listStbOpen = modelStbWall.OpenList;
            // A null or empty opening list adds nothing further and the result stays true.
            if (listStbOpen != null && listStbOpen.Count > 0)
            {
                // 開口ﾃﾞｰﾀ作成
                foreach (StbOpen modelStbOpen in listStbOpen)
                {
                    // Api Girder(開口データ)
                    Db114_AspModelApiGirder modelAspApiOpen = new Db114_AspModelApiGirder();
                    modelAspApiOpen.LayerNo = 0;
                    modelAspApiOpen.AxisNo = 0;
                    modelAspApiOpen.AxisNoArray[0] = 0;
                    modelAspApiOpen.AxisNoArray[1] = 0;
                    modelAspApiOpen.DataType = 104;
                    // The wall's Id ties each opening record to the wall record added above.
                    modelAspApiOpen.IntDataArray[0] = modelStbWall.Id;
                    // Stbの開口Noは-83で固定
                    modelAspApiOpen.IntDataArray[1] = (-(10000 * getSectionNo_Open(modelStbOpen) + s_nNoRecOpen));
                    modelAspApiOpen.IntDataArray[2] = 0;
                    modelAspApiOpen.IntDataArray[3] = 0;
                    modelAspApiOpen.IntDataArray[4] = 0;
                    // 開口位置を求める
                    // 親の3000番台のベクトルを求める
                    double[] fWallPos = new double[3];
                    // Plan direction of the wall's first edge, from corner 0 to corner 1; the
                    // third element of fWallPos stays zero and is never read.
                    fWallPos[0] = modelAspApiWall.DoubleDataArray[3] - modelAspApiWall.DoubleDataArray[0];
                    fWallPos[1] = modelAspApiWall.DoubleDataArray[4] - modelAspApiWall.DoubleDataArray[1];
                    double dLength = System.Math.Sqrt(fWallPos[0] * fWallPos[0] + fWallPos[1] * fWallPos[1]);
                    // For a zero-length first edge the vector stays (0, 0), so both opening points
                    // fall on corner 0 in plan.
                    if (dLength != 0)
                    {
                        fWallPos[0] = fWallPos[0] / dLength;
                        fWallPos[1] = fWallPos[1] / dLength;
                    }
                    // PositionX is measured along the edge from corner 0 and PositionY upward from
                    // corner 0's Z; e.g. corner 0 (0, 0, 100), corner 1 (6000, 0, …), PositionX
                    // 1000, LengthX 2000, PositionY 500 give (1000, 0, 600) and (3000, 0, 600).
                    modelAspApiOpen.DoubleDataArray[0] = fWallPos[0] * modelStbOpen.PositionX + modelAspApiWall.DoubleDataArray[0];
                    modelAspApiOpen.DoubleDataArray[1] = fWallPos[1] * modelStbOpen.PositionX + modelAspApiWall.DoubleDataArray[1];
                    modelAspApiOpen.DoubleDataArray[2] = modelStbOpen.PositionY + modelAspApiWall.DoubleDataArray[2];

                    modelAspApiOpen.DoubleDataArray[3] = fWallPos[0] * (modelStbOpen.PositionX + modelStbOpen.LengthX) + modelAspApiWall.DoubleDataArray[0];
                    modelAspApiOpen.DoubleDataArray[4] = fWallPos[1] * (modelStbOpen.PositionX + modelStbOpen.LengthX) + modelAspApiWall.DoubleDataArray[1];
                    // The end point reuses the start height, so both points of the opening record
                    // lie at the same level.
                    modelAspApiOpen.DoubleDataArray[5] = modelAspApiOpen.DoubleDataArray[2];

                    // 依存ｵﾌｾｯﾄは壁に合わせる
                    modelAspApiOpen.OffsetDoubleDataArray[0] = modelAspApiWall.OffsetDoubleDataArray[0];
                    modelAspApiOpen.OffsetDoubleDataArray[1] = modelAspApiWall.OffsetDoubleDataArray[1];
                    modelAspApiOpen.OffsetDoubleDataArray[2] = 0;
                    modelAspApiOpen.OffsetDoubleDataArray[3] = modelAspApiWall.OffsetDoubleDataArray[0];
                    modelAspApiOpen.OffsetDoubleDataArray[4] = modelAspApiWall.OffsetDoubleDataArray[1];
                    modelAspApiOpen.OffsetDoubleDataArray[5] = 0;
                    addModel(modelAspApiOpen);
                }
            }
            // Nothing after the type check lowers bRet, so once the model is a wall the method
            // returns true unless an exception escapes.
            return bRet;
        }
    }
}
