/*
 * Builds an ST_BRIDGE object model from an AspMngModel that has already been filled. The caller
 * sets ModelMng, calls Do, then reads StBridgeMngModel. Do first creates an empty root, then runs
 * the node and section conversion steps. Next it creates and runs one creator object per model
 * record and per section entry, choosing each creator type by the record's exact runtime type.
 * After that it assigns node kinds from the girders, beams, columns and slabs now in the member
 * lists, and finally builds stories and axes. Every step writes into the same StBridgeMngModel
 * instance, and each step's bool result is combined into Do's return value.
 */
using System;
using System.Collections.Generic;
using AspDataBase.Model;

namespace AspSeq.Seq
{
    public class AspSeqCreateModelStb
    {

        /// <summary>
        /// ModelMng must be set before Do. Do reads ModelMng.ModelList and ModelMng.SectionList
        /// directly and passes the same manager to every step.
        /// </summary>
        public Model.AspMngModel ModelMng { private get; set; }

        /// <summary>
        /// Replaced by a new root on each Do, so it should be read only after Do has run.
        /// </summary>
        public StbDataBase.NSXml.ST_BRIDGE StBridgeMngModel { get; private set; }

        /// <summary>
        /// モデル作成を行う
        /// </summary>
        /// <returns></returns>
        public bool Do()
        {
            // x &= y always evaluates y. A false from one step does not skip later steps. For
            // example, if the node step returns false, the sections, members, stories and axes are
            // still built, and Do returns false.
            bool ret = true;
            // モデル管理よりSTrBridgeを作成
            ret &= createStBridgeModel();

            // 座標形式変換(ノード)
            AspSeqCreateInfNode seqAspSeqCreateInfNode = new AspSeqCreateInfNode();
            // Node and section conversion run before any per-record creator and share the same
            // manager, so anything they store there is in place when the creators run.
            seqAspSeqCreateInfNode.ModelMng = this.ModelMng;
            ret &= seqAspSeqCreateInfNode.Do();

            // 座標形式変換(断面)
            AspSeqCreateInfSection seqAspSeqCreateInfSection = new AspSeqCreateInfSection();
            seqAspSeqCreateInfSection.ModelMng = this.ModelMng;
            ret &= seqAspSeqCreateInfSection.Do();

            // Loops by index over the same list AspSeqCreateMngModel handed to the manager. This
            // includes record types the map below has no creator for; those records are only
            // checked for the pile case.
            for (int i = 0; i < ModelMng.ModelList.Count; i++)
            {
                AspModelAbst topModel = ModelMng.ModelList[i];
                // StbModelCreateSeqを取得
                Type createTargetType = getMemberModelCreateSeq(topModel);

                AspSeqCreateModelStbAbst aspSeqCreateModelStbAbst = null;
                if (createTargetType != null)
                {
                    // Activator.CreateInstance needs a public parameterless constructor. If the
                    // type does not derive from AspSeqCreateModelStbAbst, the as cast gives null
                    // and the record is skipped.
                    aspSeqCreateModelStbAbst = Activator.CreateInstance(createTargetType) as AspSeqCreateModelStbAbst;
                }

                if (aspSeqCreateModelStbAbst != null)
                {
                    // All three properties are set before Do because the creator's onDo reads
                    // AspModel, ModelMng and StBridgeMngModel. The strip footing and steel
                    // creators both do this.
                    aspSeqCreateModelStbAbst.ModelMng = this.ModelMng;
                    aspSeqCreateModelStbAbst.StBridgeMngModel = StBridgeMngModel;
                    aspSeqCreateModelStbAbst.AspModel = topModel;
                    ret &= aspSeqCreateModelStbAbst.Do();
                }

                // 杭（杭断面を持つ独立基礎）
                Db032_AspModelMemberFndFooting modelFooting = topModel as Db032_AspModelMemberFndFooting;
                // A Db032 footing can run two creators: the footing creator chosen by the map
                // above, then the pile creator, and only when its PileSectionNo resolves to a
                // Db091 pile section. A footing whose PileSectionNo finds no Db091 record produces
                // only the footing.
                if (modelFooting != null && ModelMng.GetDb91PileSectionModel(modelFooting.PileSectionNo) != null)
                {
                    AspSeqCreateModelStbMemberPile seqPile = new AspSeqCreateModelStbMemberPile();
                    seqPile.ModelMng = this.ModelMng;
                    seqPile.StBridgeMngModel = StBridgeMngModel;
                    seqPile.AspModel = topModel;
                    ret &= seqPile.Do();
                }
            }

            // Section creators run only after every member creator has finished, over the
            // manager's SectionList rather than ModelList.
            for (int i = 0; i < ModelMng.SectionList.Count; i++)
            {
                AspModelAbst topModel = ModelMng.SectionList[i].SectionAspModel;

                // StbModelCreateSeqを取得
                Type createTargetType = getSectionModelCreateSeq(topModel);

                //StbModelCreateSeqを作成する
                if (createTargetType != null)
                {
                    // Same pattern as the member loop. A type with no creator, or one not derived
                    // from AspSeqCreateModelStbAbst, is skipped without affecting ret.
                    AspSeqCreateModelStbAbst aspSeqCreateModelStbAbst = Activator.CreateInstance(createTargetType) as AspSeqCreateModelStbAbst;
                    if (aspSeqCreateModelStbAbst != null)
                    {
                        aspSeqCreateModelStbAbst.ModelMng = this.ModelMng;
                        aspSeqCreateModelStbAbst.StBridgeMngModel = StBridgeMngModel;
                        aspSeqCreateModelStbAbst.AspModel = topModel;
                        ret &= aspSeqCreateModelStbAbst.Do();
                    }
                }
            }


            // ノードに部材から属性を設定する
            updateNodeKind();

            // 階情報の作成（階情報）
            AspSeqCreateModelStbStory aspSeqCreateModelStbStory = new AspSeqCreateModelStbStory();
            // Stories and axes are built after node kinds are assigned, and they use the same
            // manager and root.
            aspSeqCreateModelStbStory.ModelMng = ModelMng;
            aspSeqCreateModelStbStory.StBridgeMngModel = StBridgeMngModel;
            ret &= aspSeqCreateModelStbStory.Do();

            // 通り芯変換（通り芯）
            AspSeqCreateModelStbAxis aspSeqCreateModelStbAxis = new AspSeqCreateModelStbAxis();
            aspSeqCreateModelStbAxis.ModelMng = ModelMng;
            aspSeqCreateModelStbAxis.StBridgeMngModel = StBridgeMngModel;
            ret &= aspSeqCreateModelStbAxis.Do();

            return ret;
        }

        /// <summary>
        /// ノードの型を更新する
        /// </summary>
        private void updateNodeKind()
        {
            // ノードから部材の調べ
            foreach (StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbNode modelNode in StBridgeMngModel.Root_StbModel.StbNodes)
            {
                // Node kinds are set in three passes in this order: girder or beam ends get
                // ON_BEAM, column top and bottom nodes then get ON_COLUMN, and the slab pass
                // touches only nodes still OTHER. For example, a node at a girder end that is also
                // a column top ends as ON_COLUMN.
                List<StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.AbstStbMember> girderList = null;
                List<StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.AbstStbMember> beamList = null;

                // The predicate marks the node as ON_BEAM as a side effect for every girder that
                // ends at it. The returned list is used only for its count.
                girderList = StBridgeMngModel.Root_StbModel.MemberMngModel.GirderMemberModelList.FindAll(
                                model =>
                                {
                                    bool ret = false;
                                    StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbGirder wGirder = model as StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbGirder;
                                    if (wGirder != null)
                                    {
                                        if (modelNode.Id == wGirder.StartNodeId ||
                                            modelNode.Id == wGirder.EndNodeId)
                                        {
                                            modelNode.NodeKind = StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbNode.EnumKindNode.ON_BEAM;
                                            ret = true;
                                        }
                                    }
                                    return ret;

                                });

                // The beam pass uses the same test as the girder pass, on StartNodeId and
                // EndNodeId. It marks the node while scanning the whole beam list.
                beamList = StBridgeMngModel.Root_StbModel.MemberMngModel.BeamMemberModelList.FindAll(
                    model =>
                    {
                        bool ret = false;
                        StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbBeam wBeam = model as StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbBeam;
                        if (wBeam != null)
                        {
                            if (modelNode.Id == wBeam.StartNodeId ||
                                modelNode.Id == wBeam.EndNodeId)
                            {
                                modelNode.NodeKind = StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbNode.EnumKindNode.ON_BEAM;
                                ret = true;
                            }
                        }
                        return ret;
                    }

                );

                // The count adds the girders and beams that end at this node. For example, one
                // girder plus two beams gives 3.
                int refirenceCount = 0;

                if (girderList != null)
                    refirenceCount += girderList.Count;

                if (beamList != null)
                    refirenceCount += beamList.Count;

                // A count of exactly one gives ON_BEAM, the same kind the predicates already set.
                // Nodes with no girder or beam keep their previous kind.
                if (refirenceCount == 1)
                    modelNode.NodeKind = StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbNode.EnumKindNode.ON_BEAM;
            }

            // 柱の部材の情報を元にノードの属性を設定する
            foreach (StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbNode modelNode in StBridgeMngModel.Root_StbModel.StbNodes)
            {
                // Find stops at the first column whose top or bottom node is this node. One match
                // is enough, because any match sets ON_COLUMN. The returned column is not used.
                StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.AbstStbMember columnList = StBridgeMngModel.Root_StbModel.MemberMngModel.ColumnMemberModelList.Find(
                    model =>
                    {
                        bool ret = false;
                        StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbColumn wColumn = model as StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbColumn;
                        if (wColumn != null)
                        {
                            if (modelNode.Id == wColumn.TopNodeId ||
                                modelNode.Id == wColumn.BottomNodeId)
                            {
                                modelNode.NodeKind = StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbNode.EnumKindNode.ON_COLUMN;
                                ret = true;
                            }
                        }
                        return ret;
                    }
                );
            }

            // スラブの部材の情報を元にノードの属性を設定する
            foreach (StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbNode modelNode in StBridgeMngModel.Root_StbModel.StbNodes.FindAll(model => { return model.NodeKind == StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbNode.EnumKindNode.OTHER; }))
            {
                StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.AbstStbMember findMember;
                // FindAll builds the list of OTHER nodes before the loop starts, so setting
                // NodeKind inside the loop does not change which nodes are visited. Find stops at
                // the first slab that lists the node.
                findMember = StBridgeMngModel.Root_StbModel.MemberMngModel.SlabMemberModelList.Find(
                    model =>
                    {
                        bool ret = false;
                        StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSlab wSlab = model as StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSlab;
                        if (wSlab != null)
                        {
                            // Every node id in the slab's NodeIdList is compared, so a node
                            // matches at any corner of the slab.
                            foreach (StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbNodeid nodeid in wSlab.NodeIdList)
                            {
                                if (modelNode.Id == nodeid.NodeId)
                                {
                                    modelNode.NodeKind = StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbNode.EnumKindNode.ON_SLAB;
                                    ret = true;
                                }
                            }
                        }
                        return ret;
                    }
                );
            }
        }

        /// <summary>
        /// StbBridgeモデルを作成する
        /// </summary>
        /// <returns></returns>
        private bool createStBridgeModel()
        {
            bool ret = true;
            // Each call starts from a fresh root, so a model built by an earlier Do is discarded.
            StBridgeMngModel = new StbDataBase.NSXml.ST_BRIDGE();

            // The member and section containers must exist before the creators run, because they
            // add directly to lists such as MemberMngModel.StripFndMemberModelList.
            StBridgeMngModel.Root_StbModel = new StbDataBase.NSXml.NSST_BRIDGE.StbModel();
            StBridgeMngModel.Root_StbFromIfc = new StbDataBase.NSXml.NSST_BRIDGE.StbFromIfc();
            StBridgeMngModel.Root_StbModel.MemberMngModel = new StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbMembers();
            StBridgeMngModel.Root_StbModel.SectionMngModel = new StbDataBase.NSXml.NSST_BRIDGE.StbSections();


            StBridgeMngModel.Version = "1.3.00";

            return ret;

        }




        /// <summary>
        /// 部材のモデルからモデル作成クラスを返す
        /// </summary>
        /// <param name="modelMember">部材モデル</param>
        /// <returns></returns>
        private Type getMemberModelCreateSeq(AspModelAbst modelMember)
        {
            Type retCreateSeq = null;

            // modelMember must not be null, since GetType is called on it. The tests are
            // independent ifs on exact types, so at most one of them matches.
            Type modelType = modelMember.GetType();
           
            // 基準点

            if (modelType == typeof(Db001_AspModelTitle))
                retCreateSeq = typeof(AspSeqCreateModelStbCommon);

            // 柱
            if (modelType == typeof(Db024_AspModelMemberColumn))
                retCreateSeq = typeof(AspSeqCreateModelStbMemberColumn);

            // 梁
            if (modelType == typeof(Db026_AspModelMemberGirder))
                retCreateSeq = typeof(AspSeqCreateModelStbMemberGirder);


            // スラブ
            if (modelType == typeof(Db030_AspModelMemberSlab))
                retCreateSeq = typeof(AspSeqCreateModelStbMemberSlab);


            // 独立基礎
            if (modelType == typeof(Db032_AspModelMemberFndFooting))
                retCreateSeq = typeof(AspSeqCreateModelStbMemberFooting);

            // 筋交い
            if (modelType == typeof(Db033_AspModelMemberBrace))
                retCreateSeq = typeof(AspSeqCreateModelStbMemberBrace);

            // 壁
            if (modelType == typeof(Db035_AspModelMemberWall))
                retCreateSeq = typeof(AspSeqCreateModelStbMemberWall);

            
            // 帯状基礎
            if (modelType == typeof(Db043_AspModelMemberFndStrip))
                retCreateSeq = typeof(AspSeqCreateModelStbMemberStripFooting);

            // 床ブレース
            if (modelType == typeof(Db106_AspModelMemberBraceFloor))
                retCreateSeq = typeof(AspSeqCreateModelStbMemberFloorBrace);

            // 基礎スラブ
            if (modelType == typeof(Db041_AspModelMemberFndSlab))
                retCreateSeq = typeof(AspSeqCreateModelStbMemberPRSlab);

            // 鉄骨 or　配置線に配置されている既製鋼材
            if (modelType == typeof(Db059_AspModelSectionColumnSteel) ||
                modelType == typeof(Db076_AspModelSectionGirderSteel))
                retCreateSeq = typeof(AspSeqCreateModelStbSectionSteel);

            return retCreateSeq;
        }

        /// <summary>
        /// 断面のモデルからモデル作成クラスを返す
        /// </summary>
        /// <param name="modelSection">モデル</param>
        /// <returns></returns>
        private Type getSectionModelCreateSeq(AspModelAbst modelSection)
        {
            // Returns null for section types without a creator. Only the eight section types
            // listed here are converted.
            Type retCreateSeq = null;

            Type modelType = modelSection.GetType();

            // RC柱
            if (modelType == typeof(Db047_AspModelSectionColumn))
                retCreateSeq = typeof(AspSeqCreateModelStbSectionColumn);

            // 梁
            if (modelType == typeof(Db062_AspModelSectionGirder))
            {
                retCreateSeq = typeof(AspSeqCreateModelStbSectionGirder);
            }
            // 筋交
            if (modelType == typeof(Db078_AspModelSectionBrace))
                retCreateSeq = typeof(AspSeqCreateModelStbSectionBrace);

            // スラブ
            if (modelType == typeof(Db080_AspModelSectionSlab))
                retCreateSeq = typeof(AspSeqCreateModelStbSectionSlab);

            // 壁
            if (modelType == typeof(Db082_AspModelSectionWall))
                retCreateSeq = typeof(AspSeqCreateModelStbSectionWall);

            // 独立基礎
            if (modelType == typeof(Db087_AspModelSectionFoundation))
                retCreateSeq = typeof(AspSeqCreateModelStbSectionFooting);

            // 帯状基礎
            if (modelType == typeof(Db096_AspModelSectionFoundationStrip))
                retCreateSeq = typeof(AspSeqCreateModelStbSectionStripFooting);

            // 杭
            if (modelType == typeof(Db091_AspModelSectionPile))
                retCreateSeq = typeof(AspSeqCreateModelStbSectionPile);

            return retCreateSeq;
        }


        
    }
}
