/*
 * Creates one output node for each source node in list order, gives them ids 1, 2, 3 and so on,
 * and links each source node to the node made from it.
 */
using System.Collections.Generic;
using StbDataBase.NSXml;
using AspDataBase;
using StbDataBase;
using StbDataBase.NSXml.NSST_BRIDGE;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
namespace AspSeq.Seq
{
    /// <summary>
    /// 節点モデルの生成処理
    /// </summary>
    public class AspSeqCreateModelStbNode : AspSeqCreateModelStbAbst
    {
        /// <summary>
        /// 節点モデルの生成処理を実施する
        /// </summary>
        /// <returns></returns>
        protected override bool onDo()
        {
            bool rBlData = true;

            List<StbNode> nodeList = StBridgeMngModel.Root_StbModel.StbNodes;
            int nCount = 0;
            // Ids follow the loop count, so they depend only on the order of ModelMng.NodeList,
            // not on what nodeList already holds.
            foreach (Model.AspInfNode aspInfNode in this.ModelMng.NodeList)
            {
                nCount++;

                StbNode stbNode = new StbNode();
                stbNode.Id = nCount;
                stbNode.X = aspInfNode.X;
                stbNode.Y = aspInfNode.Y;
                stbNode.Z = aspInfNode.Z;
                stbNode.NodeKind = StbNode.EnumKindNode.OTHER;

                if (stbNode.NodeKind == StbNode.EnumKindNode.OTHER)
                {
                    // '--- 自由節点なら部材IDを無しに(ビュワーでエラーとなるので)
                    stbNode.MemberIdString = null;
                }

                // The stored reference lets later steps reach the created node from its source
                // node.
                aspInfNode.NodeModel = stbNode;

                nodeList.Add(stbNode);
            }

            return rBlData;

        }
    }
}
