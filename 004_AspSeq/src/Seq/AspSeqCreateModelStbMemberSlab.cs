/*
 * Builds one slab member for the output model from a source slab record and appends it to the
 * model's slab list. It resolves the name and section, sets fixed structure and load settings, and
 * finds the corner nodes at crossings of pairs of axes on the slab's layer. A missing slab
 * section, or fewer than three corner nodes found, logs an error and returns false before anything
 * is added.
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
    /// 材モデルの生成処理
    /// </summary>
    public class AspSeqCreateModelStbMemberSlab : AspSeqCreateModelStbAbst
    {
        /// <summary>
        /// 材モデルの生成処理を実施する
        /// </summary>
        /// <returns></returns>
        protected override bool onDo()
        {
            bool rBlData = true;

            Db030_AspModelMemberSlab modelDb30 = AspModel as Db030_AspModelMemberSlab;

            StbSlab modelStbSlab = new StbSlab();
            modelStbSlab.Id = createMemberId(modelDb30);

            // 部材名
            Db010_AspModelNameSection modelDb10 = ModelMng.GetDb10SectionNameModel(modelDb30.SectionNo);
            if (modelDb10 != null)
                modelStbSlab.Name = modelDb10.Name;

            // Without a slab section record the slab has no section id to point at, so the method
            // stops here and the slab is never added.
            Db080_AspModelSectionSlab modelDb80 = ModelMng.GetDb80SlabSectionModel(modelDb30.SectionNo);
            if (modelDb80 == null)
            {
                rBlData = false;
                this.logError(string.Format("DB_30/参照部材番号[{0}]がDB_80に存在しません。", modelDb30.SectionNo));
                return rBlData;
            }

            modelStbSlab.SectionId = this.getSectionId(modelDb80, false, false);

            // When the name record found through the section record exists, its name replaces the
            // one set from the member's SectionNo above.
            Db010_AspModelNameSection modelDb10_2 = ModelMng.GetDb10SectionNameModel(modelDb80.No);
            if (modelDb10_2 != null)
                modelStbSlab.Name = modelDb10_2.Name;

            modelStbSlab.StructureKind = StbSlab.EnumKindStructureSlab.RC;  //G
            modelStbSlab.SlabKind = StbSlab.EnumKindSlab.NORMAL;  //G
            modelStbSlab.Level = modelDb30.DownLevel;
            modelStbSlab.TopThick = 0d;  //G
            modelStbSlab.BottomThick = 0d;  //G
            // Direction values below 1000 mean two-way load with angle 0. From 1000 up, the load
            // is one-way and the angle is the remainder after dividing by 1000. For example,
            // Direction 1045 gives ONE_WAY with LoadAngle 45, and 2030 gives angle 30.
            if (modelDb30.Direction < 1000)
            {
                modelStbSlab.LoadDir = StbSlab.EnumDirLoadSlab.TWO_WAY;  //G
                modelStbSlab.LoadAngle = 0d;  //G
            }
            else
            {
                modelStbSlab.LoadDir = StbSlab.EnumDirLoadSlab.ONE_WAY;  //G
                modelStbSlab.LoadAngle = modelDb30.Direction % 1000;  //G
            }
            modelStbSlab.isFoundation = false;  //G

            List<StbNode> lstSlabNode = new List<StbNode>();
            // Three axes make a triangle whose corners are the crossings of axis pairs (0,1),
            // (0,2) and (1,2).
            if (modelDb30.AxisCount == 3)
            {
                StbNode stbNodeTmp = null;

                stbNodeTmp = getNodeModel(modelDb30.LayerNo, modelDb30.AxisNoArray[0], modelDb30.AxisNoArray[1]);
                if (stbNodeTmp != null)
                    lstSlabNode.Add(stbNodeTmp);

                stbNodeTmp = getNodeModel(modelDb30.LayerNo, modelDb30.AxisNoArray[0], modelDb30.AxisNoArray[2]);
                if (stbNodeTmp != null)
                    lstSlabNode.Add(stbNodeTmp);

                stbNodeTmp = getNodeModel(modelDb30.LayerNo, modelDb30.AxisNoArray[1], modelDb30.AxisNoArray[2]);
                if (stbNodeTmp != null)
                    lstSlabNode.Add(stbNodeTmp);
            }
            else
            {
                // Otherwise four axes are used and the corners are taken in the order (0,1),
                // (0,3), (2,3), (2,1). This walks round the quadrilateral so that consecutive
                // corners share an axis.
                StbNode stbNodeTmp = null;

                stbNodeTmp = getNodeModel(modelDb30.LayerNo, modelDb30.AxisNoArray[0], modelDb30.AxisNoArray[1]);
                if (stbNodeTmp != null)
                    lstSlabNode.Add(stbNodeTmp);

                stbNodeTmp = getNodeModel(modelDb30.LayerNo, modelDb30.AxisNoArray[0], modelDb30.AxisNoArray[3]);
                if (stbNodeTmp != null)
                    lstSlabNode.Add(stbNodeTmp);

                stbNodeTmp = getNodeModel(modelDb30.LayerNo, modelDb30.AxisNoArray[2], modelDb30.AxisNoArray[3]);
                if (stbNodeTmp != null)
                    lstSlabNode.Add(stbNodeTmp);

                stbNodeTmp = getNodeModel(modelDb30.LayerNo, modelDb30.AxisNoArray[2], modelDb30.AxisNoArray[1]);
                if (stbNodeTmp != null)
                    lstSlabNode.Add(stbNodeTmp);
            }

            // Crossings with no node are skipped above, so a four-axis slab missing one corner
            // still passes with three nodes; fewer than three cannot outline a slab.
            if (lstSlabNode.Count < 3)
            {
                rBlData = false;
                this.logError(string.Format(
                    "床配置エラー：LayerNo{0} AxisNo{1} AxisNo{2} AxisNo{3} AxisNo{4}",
                    modelDb30.LayerNo, modelDb30.AxisNoArray[0], modelDb30.AxisNoArray[1], modelDb30.AxisNoArray[2], modelDb30.AxisNoArray[3]));

                return rBlData;
            }

            foreach (StbNode stbNode in lstSlabNode)
            {

                // Node ids are written in the order the corners were found, which keeps the
                // outline order.
                modelStbSlab.NodeIdList.Add((new StbNodeid()
                {
                    NodeId = stbNode.Id
                }));
            }

            StBridgeMngModel.Root_StbModel.MemberMngModel.SlabMemberModelList.Add(modelStbSlab);

            return rBlData;
        }
    }
}
