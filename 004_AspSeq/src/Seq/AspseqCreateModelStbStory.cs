/*
 * Builds the ST-Bridge story list from the layers in ModelMng.LayerList, in list order. Each
 * general layer that has a floor name record becomes a new story carrying its level, concrete
 * strength and the ids of its nodes. Each sub layer only adds its node ids to an existing story.
 * Stories go into the shared StbStories list, which the sub-layer lookup also searches, so a sub
 * layer can only join a story added earlier in the loop.
 */
using System;
using System.Collections.Generic;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace AspSeq.Seq
{
    /// <summary>
    /// Asp⇒Stbコンバート：Storyデータ作成
    /// </summary>
    public class AspSeqCreateModelStbStory : AspSeqCreateModelStbAbst
    {
        /// <summary>
        /// 処理の実行
        /// </summary>
        /// <returns></returns>
        protected override bool onDo()
        {
            bool fg = true;
            // New stories are appended to this shared list, which is not cleared first.
            List<StbStory> stbStories = this.StBridgeMngModel.Root_StbModel.StbStories;

            // GeneralLayer, SubLayer から StoryListを作る
            foreach (Model.AspInfLayer infLayer in this.ModelMng.LayerList)
            {
                // Layerの階層の種類が GeneralLayer と SubLayerの所のみ処理する
                string name = string.Empty;
                // Layers of any other type fall through the switch and are ignored.
                switch (infLayer.Type)
                {
                    case Model.AspInfLayer.EnumLayer.GeneralLayer:
                        {
                            // 階層名(Name)の取り出し
                            AspDataBase.Model.Db006_AspModelNameFloor nameFloorModel = this.ModelMng.GetDb6FloorNameModel(infLayer.FloorNo);
                            // A general layer without a floor name record produces no story, and
                            // its nodes are not recorded here.
                            if (nameFloorModel != null)
                            {
                                name = nameFloorModel.Name;

                                // コンクリート設計基準強度の取り出しは基準バンドNoとバンド区分と部材区分
                                AspDataBase.Model.Db005_AspModelMaterialConcrete materialModel = null;
                                {
                                    // Concrete strength is looked up by member type in the order
                                    // column, girder, wall for this layer's number, then column
                                    // for number 0. The first record found is used; if none is
                                    // found, ConcreteStrength is left unset.
                                    materialModel = this.ModelMng.GetDb5ConcreteMaterialModel(AspDataBase.Model.AspModelAbst.TypeMember.Column, infLayer.No);
                                }
                                // なかったら柱以外の部材を探す
                                if (materialModel == null)
                                {
                                    materialModel = this.ModelMng.GetDb5ConcreteMaterialModel(AspDataBase.Model.AspModelAbst.TypeMember.Girder, infLayer.No);
                                }
                                if (materialModel == null)
                                {
                                    materialModel = this.ModelMng.GetDb5ConcreteMaterialModel(AspDataBase.Model.AspModelAbst.TypeMember.Wall, infLayer.No);
                                }
                                if (materialModel == null)
                                {
                                    materialModel = this.ModelMng.GetDb5ConcreteMaterialModel(AspDataBase.Model.AspModelAbst.TypeMember.Column, 0);
                                }

                                StbStory storyModel = new StbStory();
                                // The story Id is the layer number itself, and the sub-layer
                                // search below matches against it.
                                storyModel.Id = infLayer.No;
                                storyModel.Name = name;
                                storyModel.Height = infLayer.Level;
                                storyModel.StoryKind = StbStory.EnumKindStory.GENERAL;
                                if (materialModel != null)
                                {
                                    storyModel.ConcreteStrength = materialModel.FcName;
                                }

                                // Nodeidの追加
                                foreach (Model.AspInfNode infNode in infLayer.NodeList)
                                {
                                    // Nodes whose NodeModel is null are skipped, so only nodes
                                    // that already have an ST-Bridge node are listed.
                                    StbNode stbNode = infNode.NodeModel;
                                    if (stbNode != null)
                                    {
                                        StbNodeid stbNodeId = new StbNodeid();
                                        stbNodeId.NodeId = stbNode.Id;
                                        storyModel.NodeIdList.Add(stbNodeId);
                                    }
                                }

                                stbStories.Add(storyModel);
                            }
                        }
                        break;
                    case Model.AspInfLayer.EnumLayer.SubLayer:
                        {
                            StbStory stbStoryModel = stbStories.Find(model =>
                            {
                                bool fg0 = false;
                                // A sub layer belongs to the story whose Id equals the layer
                                // number modulo ConstForSubLayer. Find returns the first such
                                // story; if there is none, the sub layer's nodes are dropped.
                                if (model.Id == infLayer.No % Model.AspMngModel.ConstForSubLayer)
                                {
                                    fg0 = true;
                                }
                                return fg0;
                            });

                            if (stbStoryModel != null)
                            {
                                // Nodeidの追加
                                foreach (Model.AspInfNode infNode in infLayer.NodeList)
                                {
                                    StbNode stbNode = infNode.NodeModel;
                                    if (stbNode != null)
                                    {
                                        StbNodeid stbNodeId = new StbNodeid();
                                        stbNodeId.NodeId = stbNode.Id;
                                        stbStoryModel.NodeIdList.Add(stbNodeId);
                                    }
                                }
                            }
                        }
                        break;
                }
            }

            return fg;
        }
    }
}
