/*
 * Converts one slab of the structural model into the analysis program's slab records. onDo first
 * copies the slab's node list, then lets CheckNodes prune nodes from the live list. It writes the
 * first four remaining nodes into one main record and each further node into its own extra record,
 * which is added as soon as it is built. Offsets are still looked up by each node's position in
 * the copied, unpruned list. getPlaneCoefficient fits a plane through the pruned outline, and the
 * main record is added last, after any extra node records.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using System.Collections.Generic;
using System.Linq;
using System;
using AspDataBase.Model;

namespace StbSeq.Seq
{

    public class StbSeqCreateModelApiSlab : StbSeqCreateModelAbst
    {
        /// <summary>
        /// Fixed value folded into the negative section code written to IntDataArray[1].
        /// </summary>
        private readonly int s_nNoRec = 80;


        /// <summary>
        /// Returns false only when the model is not a slab; otherwise it adds the records and
        /// returns true. CheckNodes edits the source slab's NodeIdList in place, so the slab keeps
        /// the pruned list afterwards.
        /// </summary>
        protected override bool onDo()
        {
            var rSucceed = true;
            var modelSlabStb = StbModel as StbSlab;
            if (modelSlabStb == null)
            {
                rSucceed = false;
                return rSucceed;
            }
            // Snapshot taken before CheckNodes removes nodes, because the offset list below is
            // indexed by this original node order.
            var lstOrgNodeId = modelSlabStb.NodeIdList.ToList();
            CheckNodes(modelSlabStb);

            var modelSlabApi = new Db115_AspModelApiSlab();
            var nNodeCount = modelSlabStb.NodeIdList.Count;

            modelSlabApi.LayerNo = 0;
            var nMemNo = modelSlabStb.Id;

            // Axis numbers are negative and derived from the member id: id 12 gives -121, -122 and
            // -123, and the fourth slot stays 0.
            modelSlabApi.AxisNoArray[0] = -(nMemNo * 10 + 1);
            modelSlabApi.AxisNoArray[1] = -(nMemNo * 10 + 2);
            modelSlabApi.AxisNoArray[2] = -(nMemNo * 10 + 3);
            modelSlabApi.AxisNoArray[3] = 0;
            // This is the pruned node count, which can exceed four; nodes past the fourth are
            // carried by the Db116 records built in the loop.
            modelSlabApi.AxisCount = nNodeCount;

            var nMemberType = modelSlabStb.isFoundation ? (int)TypeEnumApi115.TaiatuSlab : (int)TypeEnumApi115.Slab;
            modelSlabApi.IntDataArray[0] = nMemNo;
            // Section number 3 gives -(3 * 10000 + 80) = -30080.
            modelSlabApi.IntDataArray[1] = -(SectionInf.AspEachSectionNo * 10000 + s_nNoRec);
            modelSlabApi.IntDataArray[2] = 0;
            modelSlabApi.IntDataArray[3] = 0;
            modelSlabApi.IntDataArray[4] = 0;
            modelSlabApi.IntDataArray[5] = 0;
            modelSlabApi.IntDataArray[6] = 0;
            modelSlabApi.IntDataArray[7] = 0;
            // Packs both section numbers: common 2 and each 5 give 20005, while equal numbers
            // store only common * 10000, for example 20000.
            modelSlabApi.IntDataArray[8] = (SectionInf.AspCommonSectionNo != SectionInf.AspEachSectionNo) ? SectionInf.AspCommonSectionNo * 10000 + SectionInf.AspEachSectionNo : SectionInf.AspCommonSectionNo * 10000;
            modelSlabApi.IntDataArray[9] = 0;

            modelSlabApi.DataType = nMemberType;

            var i = 0;
            foreach (var rNodeId in modelSlabStb.NodeIdList)
            {
                var rNodeStb = getNodeModel(rNodeId.NodeId);
                // The snapshot holds the same entries as the pruned list, so IndexOf finds the
                // node's place before pruning, which is what the offset list needs.
                var nOrgIndex = lstOrgNodeId.IndexOf(rNodeId);
                // The main record holds four nodes: X,Y pairs in slots 0 to 7 and Z in slots 11 to
                // 14, while slots 8 to 10 get the plane later. For example, i = 1 writes X to [2],
                // Y to [3], Z to [12] and the offsets to [3], [4] and [5].
                if (i < 4)
                {
                    modelSlabApi.DoubleDataArray[i * 2] = rNodeStb.X;
                    modelSlabApi.DoubleDataArray[1 + i * 2] = rNodeStb.Y;
                    modelSlabApi.DoubleDataArray[11 + i] = rNodeStb.Z;
                    // Without offsets, both offsets are 0. When offsets exist, they are read by
                    // the node's position in the original list.
                    modelSlabApi.OffsetDoubleDataArray[i * 3] = modelSlabStb.StbSlabOffsets != null && modelSlabStb.StbSlabOffsets.Count > 0 ? modelSlabStb.StbSlabOffsets[nOrgIndex].Offset_X : 0;
                    modelSlabApi.OffsetDoubleDataArray[1 + i * 3] = modelSlabStb.StbSlabOffsets != null && modelSlabStb.StbSlabOffsets.Count > 0 ? modelSlabStb.StbSlabOffsets[nOrgIndex].Offset_Y : 0;
                    modelSlabApi.OffsetDoubleDataArray[2 + i * 3] = modelSlabStb.Level;

                }
                else
                {
                    // Each node from the fifth on gets its own record. AxisIndex is one-based, so
                    // i = 4 gives 5, and because the record is added here it comes before the main
                    // record.
                    var modelSlabApiNode = new Db116_AspModelApiSlab();
                    modelSlabApiNode.LayerNo = 0;
                    modelSlabApiNode.AxisIndex = i + 1;
                    modelSlabApiNode.AxisNoArray[0] = -(nMemNo * 10 + 1);
                    modelSlabApiNode.AxisNoArray[1] = -(nMemNo * 10 + 2);
                    modelSlabApiNode.AxisNoArray[2] = -(nMemNo * 10 + 3);
                    modelSlabApiNode.DataType = nMemberType;
                    modelSlabApiNode.AxisNo = 0;
                    modelSlabApiNode.DoubleDataArray[0] = rNodeStb.X;
                    modelSlabApiNode.DoubleDataArray[1] = rNodeStb.Y;
                    modelSlabApiNode.DoubleDataArray[2] = rNodeStb.Z;
                    modelSlabApiNode.OffsetDoubleDataArray[0] = modelSlabStb.StbSlabOffsets != null && modelSlabStb.StbSlabOffsets.Count > 0 ? modelSlabStb.StbSlabOffsets[nOrgIndex].Offset_X : 0;
                    modelSlabApiNode.OffsetDoubleDataArray[1] = modelSlabStb.StbSlabOffsets != null && modelSlabStb.StbSlabOffsets.Count > 0 ? modelSlabStb.StbSlabOffsets[nOrgIndex].Offset_Y : 0;
                    modelSlabApiNode.OffsetDoubleDataArray[2] = modelSlabStb.Level;
                    addModel(modelSlabApiNode);
                }
                i++;
            }

            var rNodeList = modelSlabStb.NodeIdList;
            var rBaseNode = rNodeList.First();

            // After getPlaneCoefficient normalises the plane, z = k3 + k0 x + k1 y, which is why
            // k3, k0 and k1 go to slots 8, 9 and 10.
            var rCoefficientPlane = new double[4];
            getPlaneCoefficient(rNodeList, rCoefficientPlane);
            modelSlabApi.DoubleDataArray[8] = rCoefficientPlane[3];
            modelSlabApi.DoubleDataArray[9] = rCoefficientPlane[0];
            modelSlabApi.DoubleDataArray[10] = rCoefficientPlane[1];

            addModel(modelSlabApi);

            return rSucceed;
        }

        /// <summary>
        /// Removes nodes one at a time: a node goes if, in plan (X and Y only), either of its
        /// neighbouring edges is shorter than 10 or its incoming and outgoing edges point the same
        /// way. After each removal the scan restarts, and it stops once a full pass removes nothing
        /// or no more than three nodes remain.
        /// </summary>
        private void CheckNodes(StbSlab modelSlabStb)
        {
            var bRemoved = true;
            while (bRemoved)
            {
                bRemoved = false;
                var nCount = modelSlabStb.NodeIdList.Count();
                if (nCount > 3)
                {
                    for (int i = 0; i < nCount; i++)
                    {
                        var aryNodeStb = new StbNode[3];
                        aryNodeStb[1] = getNodeModel(modelSlabStb.NodeIdList[i].NodeId);

                        // Neighbours wrap around as on a closed outline: the last node's next
                        // neighbour is node 0, and node 0's previous neighbour is the last node.
                        if (i == (nCount - 1))
                        {
                            aryNodeStb[0] = getNodeModel(modelSlabStb.NodeIdList[i - 1].NodeId);
                            aryNodeStb[2] = getNodeModel(modelSlabStb.NodeIdList[0].NodeId);

                        }
                        else if (i == 0)
                        {
                            aryNodeStb[0] = getNodeModel(modelSlabStb.NodeIdList[nCount - 1].NodeId);
                            aryNodeStb[2] = getNodeModel(modelSlabStb.NodeIdList[i + 1].NodeId);
                        }
                        else
                        {
                            aryNodeStb[0] = getNodeModel(modelSlabStb.NodeIdList[i - 1].NodeId);
                            aryNodeStb[2] = getNodeModel(modelSlabStb.NodeIdList[i + 1].NodeId);
                        }

                        var rLengthVecXy = new Double[2, 2];
                        var rAryDecVectorXy = new double[2, 2];
                        var rAryLength = new Double[2];
                        rLengthVecXy[0, 0] = aryNodeStb[1].X - aryNodeStb[0].X;
                        rLengthVecXy[0, 1] = aryNodeStb[1].Y - aryNodeStb[0].Y;
                        rLengthVecXy[1, 0] = aryNodeStb[2].X - aryNodeStb[1].X;
                        rLengthVecXy[1, 1] = aryNodeStb[2].Y - aryNodeStb[1].Y;

                        for (int j = 0; j < 2; j++)
                        {
                            rAryLength[j] = Math.Sqrt(
                                rLengthVecXy[j, 0] * rLengthVecXy[j, 0] +
                                rLengthVecXy[j, 1] * rLengthVecXy[j, 1]);

                            // A zero-length edge keeps a zero direction, but its length of 0
                            // already triggers removal in the next loop, before any directions are
                            // compared.
                            if (rAryLength[j] != 0)
                            {
                                rAryDecVectorXy[j, 0] = rLengthVecXy[j, 0] / rAryLength[j];
                                rAryDecVectorXy[j, 1] = rLengthVecXy[j, 1] / rAryLength[j];
                            }
                        }
                        for (int j = 0; j < 2; j++)
                        {
                            if (rAryLength[j] < 10)
                            {
                                bRemoved = true;
                                break;
                            }
                        }
                        if (!bRemoved)
                        {
                            double d1 = Math.Abs(rAryDecVectorXy[0, 0] - rAryDecVectorXy[1, 0]);
                            double d2 = Math.Abs(rAryDecVectorXy[0, 1] - rAryDecVectorXy[1, 1]);
                            // Only edges running the same way count. (1000,0) to (2000,0) to
                            // (3000,0) gives (1,0) twice and drops the middle node, while a
                            // reversal from (1,0) to (-1,0) differs by 2 and the node is kept.
                            if (d1 < 0.0005 && d2 < 0.0005)
                            {
                                bRemoved = true;
                            }
                        }
                        if (bRemoved)
                        {
                            // Removal shifts the indices, so the for loop is left and the while
                            // loop rescans from node 0 with the new count.
                            modelSlabStb.NodeIdList.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 面の方程式の取得
        /// </summary>
        private void getPlaneCoefficient(List<StbNodeid> lstIdNode, double[] rAryCoefficient)
        {
            // The vector from the first node to the last is the base. Each node's cross product
            // with it is a candidate normal (a, b, c), and the one whose node lies at the largest
            // angle from the base is kept.
            var rAryNodeStb = new StbNode[3];
            StbNodeid rFirstId = lstIdNode.First();
            StbNodeid rLastId = lstIdNode.Last();
            rAryNodeStb[0] = getNodeModel(rFirstId.NodeId);
            rAryNodeStb[1] = getNodeModel(rLastId.NodeId);

            double[] aryVecBaseVertor = new double[3];
            aryVecBaseVertor[0] = rAryNodeStb[1].X - rAryNodeStb[0].X;
            aryVecBaseVertor[1] = rAryNodeStb[1].Y - rAryNodeStb[0].Y;
            aryVecBaseVertor[2] = rAryNodeStb[1].Z - rAryNodeStb[0].Z;

            var dLengthBaseVertor = Math.Sqrt(Math.Pow(aryVecBaseVertor[0], 2) + Math.Pow(aryVecBaseVertor[1], 2) + Math.Pow(aryVecBaseVertor[2], 2));
            double dAreaMax = double.MinValue;
            foreach (var rIdNode in lstIdNode)
            {
                if (rIdNode == rFirstId && rIdNode == rLastId)
                    continue;
                var rNodeStb = getNodeModel(rIdNode.NodeId);
                double[] rAryVectorAnotherNode = new double[3];
                rAryVectorAnotherNode[0] = rNodeStb.X - rAryNodeStb[0].X;
                rAryVectorAnotherNode[1] = rNodeStb.Y - rAryNodeStb[0].Y;
                rAryVectorAnotherNode[2] = rNodeStb.Z - rAryNodeStb[0].Z;

                var dLengthAnotherente = Math.Sqrt(Math.Pow(rAryVectorAnotherNode[0], 2) + Math.Pow(rAryVectorAnotherNode[1], 2) + Math.Pow(rAryVectorAnotherNode[2], 2)) * dLengthBaseVertor;
                var rAryCrossProduct = new double[3];
                rAryCrossProduct[0] = aryVecBaseVertor[1] * rAryVectorAnotherNode[2] - aryVecBaseVertor[2] * rAryVectorAnotherNode[1];
                rAryCrossProduct[1] = aryVecBaseVertor[2] * rAryVectorAnotherNode[0] - aryVecBaseVertor[0] * rAryVectorAnotherNode[2];
                rAryCrossProduct[2] = aryVecBaseVertor[0] * rAryVectorAnotherNode[1] - aryVecBaseVertor[1] * rAryVectorAnotherNode[0];

                // |base x v| / (|base| |v|) is the sine of the angle between the vectors, so the
                // node closest to perpendicular wins regardless of its distance. A node at the
                // first node's position gives 0/0 = NaN, which never passes the comparison.
                var dArea = Math.Sqrt(Math.Pow(rAryCrossProduct[0], 2) + Math.Pow(rAryCrossProduct[1], 2) + Math.Pow(rAryCrossProduct[2], 2)) / dLengthAnotherente;
                if (dArea > dAreaMax)
                {
                    dAreaMax = dArea;
                    rAryCoefficient[0] = rAryCrossProduct[0];
                    rAryCoefficient[1] = rAryCrossProduct[1];
                    rAryCoefficient[2] = rAryCrossProduct[2];
                }
            }
            // Solves a x + b y + c z + d = 0 for d, using the first node as a point on the plane.
            rAryCoefficient[3] = -(rAryCoefficient[0] * rAryNodeStb[0].X + rAryCoefficient[1] * rAryNodeStb[0].Y + rAryCoefficient[2] * rAryNodeStb[0].Z);

            // Dividing every coefficient by -c rewrites the plane as z = -d/c - (a/c) x - (b/c) y,
            // and c itself becomes -1. With c = 0, a vertical plane, the results are not finite.
            double d1 = rAryCoefficient[2];
            for (int i = 0; i < 4; i++)
            {
                rAryCoefficient[i] = -(rAryCoefficient[i] / d1);
            }
        }

    }
}
