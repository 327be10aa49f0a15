/*
 * Turns one girder member record into an STB girder or beam. onDo first marks each end as outside
 * unless another girder on the same layer and AxisNo shares that end's axis, and stores the two
 * flags on the member record. createModel then picks StbGirder or StbBeam from the section name's
 * member type and finds both end nodes. It sets structure kind, section, foundation flag, offset,
 * haunches and joints, using the outside flags for the section and for RC/SRC haunches. The result
 * goes to the girder or beam list, and a missing name, node or section is logged and returns
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalnoVo;
using static TalnoVo.KsGeo;
using StbDataBase.NSXml.NSST_BRIDGE;

using AspDataBase.Model;
using AspDataBase;

using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;


namespace AspSeq.Seq
 {
    public class AspSeqCreateModelStbMemberGirder : AspSeqCreateModelStbAbst
    {
        protected override bool onDo()
        {
            Db026_AspModelMemberGirder modelMember = this.AspModel as Db026_AspModelMemberGirder;
            modelMember.bOutsideStart = true;
            modelMember.bOutsideEnd = true;
            // Both flags start true and are only cleared below, so a girder with no neighbour on
            // either side keeps both ends outside.
            foreach (AspModelAbst aspModel in ModelMng.ModelList)
            {
                // The exact type test skips every other record kind, including any subclass of
                // Db026_AspModelMemberGirder.
                if (aspModel.GetType() != typeof(Db026_AspModelMemberGirder)) continue;

                Db026_AspModelMemberGirder modelGirder = aspModel as Db026_AspModelMemberGirder;
                if (modelMember.AxisNo != modelGirder.AxisNo || modelMember.LayerNo != modelGirder.LayerNo) continue;
                // A record with the same two axes, as the member's own entry would have, is
                // skipped so it cannot clear the flags.
                if (modelMember.AxisNoArray[0] == modelGirder.AxisNoArray[0] && modelMember.AxisNoArray[1] == modelGirder.AxisNoArray[1]) continue;

                // The ends are compared by their crossing axes, so the order of the girders does
                // not matter.
                if (modelMember.AxisNoArray[0] == modelGirder.AxisNoArray[0] ||
                     modelMember.AxisNoArray[0] == modelGirder.AxisNoArray[1])
                {
                    modelMember.bOutsideStart = false;
                }

                // For example, if this member spans axes 3–4 and another spans 4–5, axis 4 matches
                // here and bOutsideEnd becomes false. bOutsideStart stays true unless some girder
                // also touches axis 3.
                if (modelMember.AxisNoArray[1] == modelGirder.AxisNoArray[0] ||
                    modelMember.AxisNoArray[1] == modelGirder.AxisNoArray[1])
                {
                    modelMember.bOutsideEnd = false;
                }
            }
            // createModel reads the flags just set, so they must be computed before it is called.
            return this.createModel(modelMember);
        }


        /// <summary>
        /// 部材立面配置のモデルを作成します
        /// </summary>
        /// <param name="modelGirderAsp"></param>
        /// <returns></returns>
        private bool createModel(Db026_AspModelMemberGirder modelGirderAsp)
        {
            bool bRes = true;

            StbGirder stbGirder = null;
            Db010_AspModelNameSection modelSectionName = ModelMng.GetDb10SectionNameModel(modelGirderAsp.SectionNo);
            // Without a name record the member kind is unknown; the member is logged and reported
            // as failed.
            if (modelSectionName == null)
            {
                bRes = false;
                this.logError(string.Format("DB_10の/参照部材番号{0}が存在しません。", modelGirderAsp.SectionNo));
                return bRes;
            }
            // Girder, GirderFnd and SRC become StbGirder, while Beam and BeamFnd become StbBeam.
            // Any other member type leaves stbGirder null, and the method returns true without
            // adding anything.
            if (modelSectionName.MemberType == AspModelAbst.TypeMember.Girder ||
                modelSectionName.MemberType == AspModelAbst.TypeMember.GirderFnd ||
                modelSectionName.MemberType == AspModelAbst.TypeMember.SRC)
            {
                stbGirder = new StbGirder();
            }
            else if (modelSectionName.MemberType == AspModelAbst.TypeMember.Beam ||
                modelSectionName.MemberType == AspModelAbst.TypeMember.BeamFnd)
            {
                stbGirder = new StbBeam();
            }

            if (stbGirder != null)
            {
                stbGirder.Id = this.createMemberId(modelGirderAsp);
                stbGirder.Name = modelSectionName.Name;


                List<StbNode> modelNodeList = new List<StbNode>();

                StbNode modelNodeColumn1 = getNodeModel(modelGirderAsp.LayerNo, modelGirderAsp.AxisNo, modelGirderAsp.AxisNoArray[0]);
                StbNode modelNodeColumn2 = getNodeModel(modelGirderAsp.LayerNo, modelGirderAsp.AxisNo, modelGirderAsp.AxisNoArray[1]);
                if (modelNodeColumn1 != null)
                {
                    modelNodeList.Add(modelNodeColumn1);
                    // The node ids are also written back onto the member record, each as soon as
                    // its own node is found, even if the other lookup then fails.
                    modelGirderAsp.StartNodeId = modelNodeColumn1.Id;
                }
                if (modelNodeColumn2 != null)
                {
                    modelNodeList.Add(modelNodeColumn2);
                    modelGirderAsp.EndNodeId = modelNodeColumn2.Id;
                }

                if (modelNodeList.Count < 2)
                {
                    bRes = false;
                    this.logError(string.Format("梁配置失敗：LayerNo.{0} AxisNo.{1} AxisNo.{2} AxisNoWall.{3}"
                        , modelGirderAsp.LayerNo, modelGirderAsp.AxisNoArray[0], modelGirderAsp.AxisNoArray[1], modelGirderAsp.AxisNo));
                    return bRes;
                }
                // With both nodes found, index 0 is the AxisNoArray[0] end and index 1 the
                // AxisNoArray[1] end.
                stbGirder.StartNodeId = modelNodeList[0].Id;
                stbGirder.EndNodeId = modelNodeList[1].Id;

                Db027_AspModelMemberGirderOffset modelGorderCenter = ModelMng.GetDb27GirderMemberModel(modelGirderAsp.LayerNo, modelGirderAsp.AxisNo, modelGirderAsp.AxisNoArray);
                Db029_AspModelMemberGirder modelGirderShape = ModelMng.GetDb29GirderMemberModel(modelGirderAsp.LayerNo, modelGirderAsp.AxisNo, modelGirderAsp.AxisNoArray);

                Db059_AspModelSectionColumnSteel modelSectionColumn = null;
                Db062_AspModelSectionGirder modelSectionGirder = null;
                Db105_AspModelSectionTanzaiSteel modelSectionTanzai = null;

                //梁の種類によって部材種類を判定:梁、柱配置
                if (modelSectionName.MemberType != AspModelAbst.TypeMember.SRC)
                {
                    // Non-SRC members read the Db62 girder section with index 1; SRC members use
                    // the Db59 column section with the same section number.
                    modelSectionGirder = ModelMng.GetDb62GirderSectionModel(modelGirderAsp.SectionNo, modelGirderAsp.LayerNo, 1);
                }
                else
                {
                    modelSectionColumn = ModelMng.GetDb59ColumnSectionModel(modelGirderAsp.SectionNo);
                }

                //梁でも柱でもなかった場合
                if (modelSectionGirder == null && modelSectionColumn == null)
                {
                    bRes = false;
                    this.logError(string.Format("DB_62もしくはDB_105の/参照部材番号{0}が存在しません。", modelGirderAsp.SectionNo));
                    return bRes;
                }


                // Indices 2 and 3 select the start and end records of the Db65 steel and Db66
                // concrete data; each may be null and is used only when present.
                Db065_AspModelSectionGirderSteel modelSectionGirderSteelStart =
                    ModelMng.GetDb65GirderSectionModel(modelGirderAsp.SectionNo, modelGirderAsp.LayerNo, 2);
                Db065_AspModelSectionGirderSteel modelSectionGirderSteelEnd =
                    ModelMng.GetDb65GirderSectionModel(modelGirderAsp.SectionNo, modelGirderAsp.LayerNo, 3);

                Db066_AspModelSectionGirderConcrete modelSectionSectionConcreteStart =
                    ModelMng.GetDb66GirderSectionModel(modelGirderAsp.SectionNo, modelGirderAsp.LayerNo, 2);
                Db066_AspModelSectionGirderConcrete modelSectionSectionConcreteEnd =
                    ModelMng.GetDb66GirderSectionModel(modelGirderAsp.SectionNo, modelGirderAsp.LayerNo, 3);


                // Concrete and main bars without steel give RC, and steel alone gives S. All three
                // give SRC, and any other mix leaves StructureKind unset here.
                if (modelSectionGirder != null)
                {
                    if (modelSectionGirder.ConcreteNo != 0 &&
                        modelSectionGirder.MainBarNoArray[0] != 0 &&
                        modelSectionGirder.SteelNo == 0)
                    {        //RC造
                        stbGirder.StructureKind = StbGirder.EnumKindStructureGirder.RC;
                    }
                    else if (modelSectionGirder.ConcreteNo == 0 &&
                             modelSectionGirder.MainBarNoArray[0] == 0 &&
                             modelSectionGirder.SteelNo != 0)
                    {   //S造
                        stbGirder.StructureKind = StbGirder.EnumKindStructureGirder.S;

                    }
                    else if (modelSectionGirder.ConcreteNo != 0 &&
                             modelSectionGirder.MainBarNoArray[0] != 0 &&
                             modelSectionGirder.SteelNo != 0)
                    {   //SRC造
                        stbGirder.StructureKind = StbGirder.EnumKindStructureGirder.SRC;
                    }
                }
                else if (modelSectionTanzai != null)
                {   //タンザク鉄骨は鉄骨造
                    stbGirder.StructureKind = StbGirder.EnumKindStructureGirder.S;
                }


                stbGirder.Rotate = 0;
                //断面参照
                if (modelSectionGirder != null)
                {
                    // The end flags from onDo are passed to getSectionId for girder sections;
                    // column sections get false for both.
                    stbGirder.SectionId = this.getSectionId(modelSectionGirder, modelGirderAsp.bOutsideStart, modelGirderAsp.bOutsideEnd);
                }
                else if (modelSectionColumn != null)
                {
                    stbGirder.SectionId = this.getSectionId(modelSectionColumn, false, false);
                }


                // Foundation types set isFoundation to true and the others to false.
                if (modelSectionName.MemberType == AspModelAbst.TypeMember.Girder ||
                    modelSectionName.MemberType == AspModelAbst.TypeMember.Beam ||
                    modelSectionName.MemberType == AspModelAbst.TypeMember.SRC)
                {
                    stbGirder.isFoundation = false;
                }
                else if (modelSectionName.MemberType == AspModelAbst.TypeMember.GirderFnd ||
                    modelSectionName.MemberType == AspModelAbst.TypeMember.BeamFnd)
                {  
                    stbGirder.isFoundation = true;
                }

                // The offset point's X becomes Offset and its Y becomes Level; a null result
                // leaves both unset.
                KsPoint offsetPt = this.getOffset(typeof(Db026_AspModelMemberGirder), modelGirderAsp.LayerNo, modelGirderAsp.AxisNo, modelGirderAsp.AxisNoArray);
                if (offsetPt != null)
                {
                    stbGirder.Offset = offsetPt.X;
                    stbGirder.Level = offsetPt.Y;
                }

                //入力情報無し
                stbGirder.TopThick = 0;
                stbGirder.BottomThick = 0;
                stbGirder.LeftThick = 0;
                stbGirder.RightThick = 0;

                // S girders take their haunch positions from ShapePositionArray[1] of the start
                // and end steel records.
                if (stbGirder.StructureKind == StbGirder.EnumKindStructureGirder.S)
                {
                    if (modelSectionGirderSteelStart != null)
                    {
                        stbGirder.StartHaunch = modelSectionGirderSteelStart.ShapePositionArray[1];
                    }
                    if (modelSectionGirderSteelEnd != null)
                    {
                        stbGirder.EndHaunch = modelSectionGirderSteelEnd.ShapePositionArray[1];
                    }
                }
                else if (stbGirder.StructureKind == StbGirder.EnumKindStructureGirder.RC ||
                             stbGirder.StructureKind == StbGirder.EnumKindStructureGirder.SRC)
                {
                    // RC and SRC girders first pick JointNoArray[0] for an end that meets another
                    // girder and JointNoArray[1] for an outside end. For example, an outside start
                    // with an inner end gives StartHaunch = JointNoArray[1] and EndHaunch =
                    // JointNoArray[0]. A concrete record's ShapePosition, when present, then
                    // overrides that end.
                    stbGirder.StartHaunch = !modelGirderAsp.bOutsideStart ? modelGirderAsp.JointNoArray[0] : modelGirderAsp.JointNoArray[1];
                    stbGirder.EndHaunch = !modelGirderAsp.bOutsideEnd ? modelGirderAsp.JointNoArray[0] : modelGirderAsp.JointNoArray[1];
                    if (modelSectionSectionConcreteStart != null)
                     {
                         stbGirder.StartHaunch = modelSectionSectionConcreteStart.ShapePosition;
                     }
                     if (modelSectionSectionConcreteEnd != null)
                     {
                        stbGirder.EndHaunch = modelSectionSectionConcreteEnd.ShapePosition;
                     }
                }


                //入力情報無し
                stbGirder.StartCondition = StbGirder.EnumConditionGirder.FIX;
                stbGirder.EndCondition = StbGirder.EnumConditionGirder.FIX;

                stbGirder.StartHaunchKind = StbGirder.EnumKindHaunchGirder.NULL;
                stbGirder.EndHaunchKind = StbGirder.EnumKindHaunchGirder.NULL;

                stbGirder.HaunchTypeH = StbGirder.EnumTypeHaunchHGirder.NULL;
                stbGirder.HaunchTypeV = StbGirder.EnumTypeHaunchVGirder.NULL;
                

                // S and SRC girders get bolted joints at both ends, but only S girders take joint
                // positions, from ShapePositionArray[0] of the steel records.
                if (stbGirder.StructureKind == StbGirder.EnumKindStructureGirder.S ||
                    stbGirder.StructureKind == StbGirder.EnumKindStructureGirder.SRC)
                {
                    stbGirder.StartJointKind = StbGirder.EnumKindJointGirder.BOLT;
                    stbGirder.EndJointKind = StbGirder.EnumKindJointGirder.BOLT;
                    if (stbGirder.StructureKind == StbGirder.EnumKindStructureGirder.S)
                    {
                        if (modelSectionGirderSteelStart != null)
                        {
                            stbGirder.StartJoint = modelSectionGirderSteelStart.ShapePositionArray[0];
                        }
                        if (modelSectionGirderSteelEnd != null)
                        {
                            stbGirder.EndJoint = modelSectionGirderSteelEnd.ShapePositionArray[0];
                        }
                    }

                }
                else
                {
                    stbGirder.StartJointKind = StbGirder.EnumKindJointGirder.NULL;
                    stbGirder.EndJointKind = StbGirder.EnumKindJointGirder.NULL;
                }
                // The list is chosen by exact runtime type, so a StbBeam goes only to the beam
                // list even though it is stored in a StbGirder variable.
                if (stbGirder.GetType() == typeof(StbGirder))
                {
                    StBridgeMngModel.Root_StbModel.MemberMngModel.GirderMemberModelList.Add(stbGirder);
                }
                else if (stbGirder.GetType() == typeof(StbBeam))
                {
                    StBridgeMngModel.Root_StbModel.MemberMngModel.BeamMemberModelList.Add(stbGirder);
                }
            }


            return bRes;
        }
    }
}
