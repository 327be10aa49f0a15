/*
 * Turns one brace member record into STB brace objects. onDo looks up end nodes on the member's
 * two layers. Each node sits where AxisNo crosses one of the two axes in AxisNoArray, and the
 * layout type decides which crossings are used. It then pairs the nodes into one or two braces.
 * addBraceModel fills each StbBrace with name, section, structure kind, pinned ends and joint
 * position, and appends it to the shared brace list of the STB model root. Too few nodes are
 * logged and make onDo return false.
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
    /// <summary>
    /// 部材立面配置のノード作成クラスです
    /// </summary>
    public class AspSeqCreateModelStbMemberBrace : AspSeqCreateModelStbAbst
    {
        /// <summary>
        /// ブレースの配置のタイプ
        /// 　X-N-X-Nとなっている場合は、２Ｄモデルではブレース２つとして扱う
        /// </summary>
        public enum BraceType
        {
            /// <summary>
            /// These values are matched against the integer Type of the member record in onDo; a
            /// Type matching none of them takes the TypeX branch.
            /// </summary>
            TypeX = 0,
            TypeN = 1,
            TypeZ = 2,
        };

        /// <summary>
        /// ブレース部材を配置する
        /// </summary>
        /// <returns></returns>
        protected override bool onDo()
        {
            bool bRes = true;

            Db033_AspModelMemberBrace modelMember = this.AspModel as Db033_AspModelMemberBrace;

            StbNode modelNodeBrace1 = null;
            StbNode modelNodeBrace2 = null;



            // Index 0 and index 1 of LayerNoArray and AxisNoArray are the two ends; every node
            // lookup below shares AxisNo and varies only the layer and the second axis.
            int iLayerNo1 = modelMember.LayerNoArray[0];
            int iLayerNo2 = modelMember.LayerNoArray[1];


            List<StbNode> modelNodeList = new List<StbNode>();

            switch (modelMember.Type)
            {
                // N and Z each look up two nodes on opposite diagonals. N joins layer 1 at
                // AxisNoArray[1] to layer 2 at AxisNoArray[0]. Z joins layer 1 at AxisNoArray[0]
                // to layer 2 at AxisNoArray[1]. The layer 1 node is added first, so it becomes the
                // brace start.
                case (int)BraceType.TypeN:
                    modelNodeBrace1 = getNodeModel(iLayerNo1, modelMember.AxisNo, modelMember.AxisNoArray[1]);
                    modelNodeBrace2 = getNodeModel(iLayerNo2, modelMember.AxisNo, modelMember.AxisNoArray[0]);
                    if (modelNodeBrace1 != null) modelNodeList.Add(modelNodeBrace1);
                    if (modelNodeBrace2 != null) modelNodeList.Add(modelNodeBrace2);
                    break;
                case (int)BraceType.TypeZ:
                    modelNodeBrace1 = getNodeModel(iLayerNo1, modelMember.AxisNo, modelMember.AxisNoArray[0]);
                    modelNodeBrace2 = getNodeModel(iLayerNo2, modelMember.AxisNo, modelMember.AxisNoArray[1]);
                    if (modelNodeBrace1 != null) modelNodeList.Add(modelNodeBrace1);
                    if (modelNodeBrace2 != null) modelNodeList.Add(modelNodeBrace2);
                    break;
                // X looks up all four corners in the order (layer 1, axis 0), (layer 1, axis 1),
                // (layer 2, axis 1), (layer 2, axis 0). List pairs 0–2 and 1–3 below are therefore
                // the two crossing diagonals.
                case (int)BraceType.TypeX:
                default:
                    modelNodeBrace1 = getNodeModel(iLayerNo1, modelMember.AxisNo, modelMember.AxisNoArray[0]);
                    if (modelNodeBrace1 != null) modelNodeList.Add(modelNodeBrace1);
                    modelNodeBrace1 = getNodeModel(iLayerNo1, modelMember.AxisNo, modelMember.AxisNoArray[1]);
                    if (modelNodeBrace1 != null) modelNodeList.Add(modelNodeBrace1);
                    modelNodeBrace2 = getNodeModel(iLayerNo2, modelMember.AxisNo, modelMember.AxisNoArray[1]);
                    if (modelNodeBrace2 != null) modelNodeList.Add(modelNodeBrace2);
                    modelNodeBrace2 = getNodeModel(iLayerNo2, modelMember.AxisNo, modelMember.AxisNoArray[0]);
                    if (modelNodeBrace2 != null) modelNodeList.Add(modelNodeBrace2);
                    break;
            }



            // Fewer than two nodes, or three of an X layout, means no brace can be placed; the
            // member is logged and reported as failed.
            if (modelNodeList.Count < 2 || modelNodeList.Count == 3)
            {
                bRes = false;
                this.logError(string.Format("ブレース配置失敗：LayerNo.{0} LayerNo.{1} AxisNo.{2} AxisNo.{3} AxisNoWall.{4}"
                    , modelMember.LayerNoArray[0], modelMember.LayerNoArray[1], modelMember.AxisNoArray[0], modelMember.AxisNoArray[1], modelMember.AxisNo));
                return bRes;
            }

            // Exactly two found nodes, from any layout, become one brace from the first to the
            // second.
            if (modelNodeList.Count == 2)
            {
                bRes = this.addBraceModel(modelMember, modelNodeList[0], modelNodeList[1]);
            }
            //ブレースを複数配置する
            else if (modelNodeList.Count == 4)
            {
                // Both braces are attempted even if the first fails; &= makes the result false if
                // either one fails.
                bRes &= this.addBraceModel(modelMember, modelNodeList[0], modelNodeList[2]);
                bRes &= this.addBraceModel(modelMember, modelNodeList[1], modelNodeList[3]);
            }

            return bRes;
        }

        #region ブレース特有のもの

        /// <summary>
        /// モデルにブレースを追加する処理
        /// </summary>
        /// <returns></returns>
        bool addBraceModel(Db033_AspModelMemberBrace modelMember, StbNode modelNodeStart, StbNode modelNodeEnd)
        {
            // The result is true both when the brace is appended and when the method returns early
            // for an RC name, a section with axial bars or a section with no steel numbers. In
            // those early cases nothing is added to the model.
            bool bRes = false;

            StbBrace modelBrace = new StbBrace();
            Db034_AspModelBrace modelBraceMbr = ModelMng.GetDb34BraceMemberModel(modelMember.LayerNoArray, modelMember.AxisNo, modelMember.AxisNoArray);

            modelBrace.StartNodeId = modelNodeStart.Id;
            modelBrace.EndNodeId = modelNodeEnd.Id;
            modelBrace.Rotate = 0;
            modelBrace.Id = this.createMemberId(modelMember);

            Db010_AspModelNameSection modelSectionName = ModelMng.GetDb10SectionNameModel(modelMember.SectionNo);
            if (modelSectionName != null)
            {
                modelBrace.Name = modelSectionName.Name;
            }

            // RC braces stop here with their name set and are not added to the brace list.
            if (modelSectionName != null && modelSectionName.MemberType == AspModelAbst.TypeMember.RC_BRACE)
            {
                bRes = true;
                return bRes;//RCの場合はここで設定終了   
            }


            // The brace section is looked up with the first layer. When none exists, the section
            // number is read as a Db105 record, and its SteelNo selects the Db059 steel section
            // used instead.
            Db078_AspModelSectionBrace modelSectionBrace = ModelMng.GetDb78BraceSectionModel(modelMember.SectionNo, modelMember.LayerNoArray[0]);
            Db059_AspModelSectionColumnSteel modelSectionSteel = null;
            if (modelSectionBrace == null)
            {
                Db105_AspModelSectionTanzaiSteel modelSectionTanzai = ModelMng.GetDb105TanzaiSteelSectionModel(modelMember.SectionNo);
                modelSectionSteel = ModelMng.GetDb59ColumnSectionModel(modelSectionTanzai.SteelNo);
            }
            //鉄骨ブレース
            if (modelSectionBrace != null)
            {
                // The brace is S only when all three axial bar numbers are 0 and at least one of
                // the two steel numbers is not. For example, bars (0,0,0) with steel (5,0) give S,
                // while bars (2,0,0) end the method with no brace added.
                modelBrace.SectionId = this.getSectionId(modelSectionBrace, false, false);

                //軸方向鉄筋がある場合、RCブレース?
                if (modelSectionBrace.AxialBarNoArray[0] == 0 &&
                    modelSectionBrace.AxialBarNoArray[1] == 0 &&
                    modelSectionBrace.AxialBarNoArray[2] == 0)
                {
                    if (modelSectionBrace.SteelNoArray[0] != 0 ||
                        modelSectionBrace.SteelNoArray[1] != 0)
                    {
                        modelBrace.StructureKind = StbBrace.EnumKindStructureBrace.S;
                    }
                    else
                    {
                        bRes = true;
                        return bRes;
                    }
                }
                else
                {
                    bRes = true;
                    return bRes;
                }
            }
            else
            {
                // On the Db105 path the steel section's No becomes SectionId directly and the
                // brace is always S.
                modelBrace.SectionId = modelSectionSteel.No;
                modelBrace.StructureKind = StbBrace.EnumKindStructureBrace.S;
            }


            // Every brace that reaches this point gets pinned ends, tension behaviour, bolted
            // joints at both ends and an end joint of 0; only the start joint position varies.
            modelBrace.StartCondition = StbBrace.EnumConditionBrace.PIN;
            modelBrace.EndCondition = StbBrace.EnumConditionBrace.PIN;
            modelBrace.BraceFuture = StbBrace.EnumFutureBrace.TENSION;

            // A JointPosition of -10000 sends the lookup to the Db079 record, whose first joint
            // position becomes the start joint; any other value is used as is.
            if (modelBraceMbr.JointPosition != -10000)
            {
                modelBrace.StartJoint = modelBraceMbr.JointPosition;
            }
            else
            {
                // A section from the tanzai path has no brace section, so the member's first layer is used.
                Db079_AspModelSectionBrace modelBraceJoint = ModelMng.GetDb79BraceSectionModel(modelMember.SectionNo, modelSectionBrace != null ? modelSectionBrace.LayerNo : modelMember.LayerNoArray[0]);
                modelBrace.StartJoint = modelBraceJoint.JointPosArray[0];
            }
            modelBrace.EndJoint = 0;
            
            modelBrace.StartJointKind = StbBrace.EnumKindJointBrace.BOLT;
            modelBrace.EndJointKind = StbBrace.EnumKindJointBrace.BOLT;
           

            // Only braces that reach this line end up in the model; every earlier return skips it.
            StBridgeMngModel.Root_StbModel.MemberMngModel.BraceMemberModelList.Add(modelBrace);
            bRes = true;

            return bRes;
        }

        #endregion




    }
}
