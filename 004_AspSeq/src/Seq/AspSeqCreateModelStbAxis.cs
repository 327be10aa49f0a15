/*
 * Builds the ST-Bridge grid axes from the source model's axis lines and attaches to each axis the
 * ids of the nodes lying on it. An axis number that is not yet in the output axis list gets a new
 * entry: an axis whose points spread more in X than in Y becomes a Y axis placed at the first
 * point's Y, and otherwise it becomes an X axis placed at the first point's X.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AspSeq.Model;
using AspDataBase;
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace AspSeq.Seq
{
    /// <summary>
    /// ST-Bridgeモデル構築機能
    /// </summary>
    /// <remarks>通り芯(X軸、Y軸)情報の生成</remarks>
    public class AspSeqCreateModelStbAxis : AspSeqCreateModelStbAbst 
    {
        #region メソッド
        protected override bool onDo()
        {
            bool result = true;
            List<StbXY_Axis> stbAxisModelLst = StBridgeMngModel.Root_StbModel.StbAxes ;

            // 通り芯情報の生成
            foreach (AspInfAxis infAxis in ModelMng.AxisList)
            {
                // The match is made on the source axis number against the Id of each output axis,
                // so an axis that is already in the list only has node ids appended to it.
                StbXY_Axis stdXYAxis = stbAxisModelLst.Find(
                delegate(StbXY_Axis model)
                {
                    bool isHit = false;
                    if (infAxis.No == model.Id)
                    {
                        isHit = true;
                    }
                    return isHit;
                });
                if (stdXYAxis == null)
                {
                    string axisName = string.Empty;
                    Db007_AspModelNameAxis axisNameModel = ModelMng.GetDb7AxisNameModel(infAxis.No);
                    if (axisNameModel != null)
                    {
                        axisName = axisNameModel.Name;
                    }
                    // Example: first point (0,5000) and last point (12000,5000) give distX 12000
                    // and distY 0, so the result is a Y axis at distance 5000. A tie goes to X.
                    // First() throws if PointList is empty.
                    TalnoVo.KsPoint firstPoint = infAxis.PointList.First();
                    TalnoVo.KsPoint lastPoint = infAxis.PointList.Last();
                    double distX = Math.Abs(lastPoint.X - firstPoint.X); // 違ってたらY
                    double distY = Math.Abs(lastPoint.Y - firstPoint.Y); // 違ってたらX
                    double distance = 0;
                    if (distX > distY)
                    {
                        stdXYAxis = new StbY_Axis();
                        distance = firstPoint.Y;
                    }
                    else
                    {
                        stdXYAxis = new StbX_Axis();
                        distance = firstPoint.X;
                    }
                    stdXYAxis.Id = infAxis.No;
                    stdXYAxis.Name = axisName;
                    stdXYAxis.Distance = distance;
                    stbAxisModelLst.Add(stdXYAxis);
                }
                // Nodes whose NodeModel is null are skipped. Ids are appended on every pass,
                // including to an axis that was found in the list.
                foreach (AspInfNode axisNode in infAxis.NodeList)
                {
                    StbNode stdNode = axisNode.NodeModel;
                    if (stdNode != null)
                    {
                        StbNodeid nodeId = new StbNodeid();
                        nodeId.NodeId = stdNode.Id;
                        stdXYAxis.NodeIdList.Add(nodeId);
                    }
                }

            }
            return result;
        }
        #endregion
    }
}
