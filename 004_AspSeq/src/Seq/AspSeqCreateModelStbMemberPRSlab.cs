/*
 * Turns a foundation slab record from the source model into an StbSlab marked as a foundation and
 * appends it to the STB slab member list. The slab's section comes from the Db080 slab table and
 * its level from the record's DownLevel. Its outline comes from grid nodes found on the record's
 * layer where its axes cross. A missing section, or fewer than three corners found, logs an error
 * and returns false without adding the slab.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using TalnoVo;

using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;


namespace AspSeq.Seq
{
    public class AspSeqCreateModelStbMemberPRSlab : AspSeqCreateModelStbAbst
    {

        #region ファンクション
        protected override bool onDo()
        {

            bool bSuccess = true;

            // AspMM's members are read directly below, so this step relies on AspModel being a
            // Db041 record.
            Db041_AspModelMemberFndSlab AspMM = AspModel as Db041_AspModelMemberFndSlab;

            StbSlab StbSlab = new StbSlab();
            StbSlab.Id = createMemberId(AspMM);


            Db010_AspModelNameSection StrMName = ModelMng.GetDb10SectionNameModel(AspMM.SectionNo);
            if (StrMName != null)
            {
                StbSlab.Name = StrMName.Name;
            }


            Db080_AspModelSectionSlab AspMS = ModelMng.GetDb80SlabSectionModel(AspMM.SectionNo);
            if (AspMS == null)
            {
                bSuccess = false;

                logError(string.Format("DB_41/参照部材番号[{0}]がDB_80に存在しません。", AspMM.SectionNo));

                return bSuccess;
            }

            StbSlab.SectionId = getSectionId(AspMS, false, false);

            // A name found through the slab section's own number replaces the one set from
            // AspMM.SectionNo.
            Db010_AspModelNameSection StrName = ModelMng.GetDb10SectionNameModel(AspMS.No);
            if (StrName != null)
            {
                StbSlab.Name = StrName.Name;
            }


            StbSlab.StructureKind = StbSlab.EnumKindStructureSlab.RC;

            //このルートは通常の床の作成フロアと重なってはいけないので、
            //スラブ種別が添付用の布基礎床を「base」で作成する
            StbSlab.SlabKind = StbSlab.EnumKindSlab.NORMAL;

            StbSlab.Level = AspMM.DownLevel;

            // Top and bottom thickness are both set to 0 here rather than taken from the section
            // record.
            StbSlab.TopThick = 0;


            StbSlab.BottomThick = 0;

            //荷重伝達方向:一方向
            StbSlab.LoadDir = StbSlab.EnumDirLoadSlab.ONE_WAY;

            StbSlab.LoadAngle = 0;

            //基礎スラブとして作成する
            StbSlab.isFoundation = true;

            List<StbNode> lstNode = new List<StbNode>();

            StbNode stbNode = null;

            // Three axis numbers give a triangle from crossings (0,1), (0,2), (1,2). Any other
            // count uses four crossings, visited in ring order (0,1), (0,3), (2,3), (2,1), so the
            // node ids trace the slab outline.
            if (AspMM.AxisCount == 3)
            {
                stbNode = getNodeModel(AspMM.LayerNo, AspMM.AxisNoArray[0], AspMM.AxisNoArray[1]);
                if (stbNode != null)
                {
                    lstNode.Add(stbNode);
                }
                stbNode = getNodeModel(AspMM.LayerNo, AspMM.AxisNoArray[0], AspMM.AxisNoArray[2]);
                if (stbNode != null)
                {
                    lstNode.Add(stbNode);
                }
                stbNode = getNodeModel(AspMM.LayerNo, AspMM.AxisNoArray[1], AspMM.AxisNoArray[2]);
                if (stbNode != null)
                {
                    lstNode.Add(stbNode);
                }
            }
            else
            {
                stbNode = getNodeModel(AspMM.LayerNo, AspMM.AxisNoArray[0], AspMM.AxisNoArray[1]);
                if (stbNode != null)
                {
                    lstNode.Add(stbNode);
                }
                stbNode = getNodeModel(AspMM.LayerNo, AspMM.AxisNoArray[0], AspMM.AxisNoArray[3]);
                if (stbNode != null)
                {
                    lstNode.Add(stbNode);
                }
                stbNode = getNodeModel(AspMM.LayerNo, AspMM.AxisNoArray[2], AspMM.AxisNoArray[3]);
                if (stbNode != null)
                {
                    lstNode.Add(stbNode);
                }
                stbNode = getNodeModel(AspMM.LayerNo, AspMM.AxisNoArray[2], AspMM.AxisNoArray[1]);
                if (stbNode != null)
                {
                    lstNode.Add(stbNode);
                }
            }


            // Three corners are enough: with four axes and one crossing missing, the remaining
            // three still form a slab.
            if (lstNode.Count < 3)
            {
                bSuccess = false;

                logError(string.Format("床配置エラー：LayerNo{0} AxisNo{1} AxisNo{2} AxisNo{3} AxisNo{4}", AspMM.LayerNo, AspMM.AxisNoArray[0], AspMM.AxisNoArray[1], AspMM.AxisNoArray[2], AspMM.AxisNoArray[3]));

                return bSuccess;
            }

            // Node ids are stored in the order the corners were found, which follows the outline
            // order above.
            foreach (StbNode stNode in lstNode)
            {
                var temp = new StbNodeid() { NodeId = stNode.Id };
                StbSlab.NodeIdList.Add(temp);
            }

            StBridgeMngModel.Root_StbModel.MemberMngModel.SlabMemberModelList.Add(StbSlab);

        	return bSuccess;
        }


        #endregion
    }
}
