/*
 * Builds one Db114 API record for a StB girder, beam or foundation member and adds it. The data
 * type and record number depend on whether the member is a foundation and whether a strip footing
 * joins the same two nodes. The record then gets a section code pair, both end coordinates from
 * getNodeModel, and one plan offset from GetOffset that is used for both ends. Returns false and
 * adds nothing when StbModel is not a StbGirder.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using AspDataBase.Model;

namespace StbSeq.Seq
{
    /// <summary>
    /// APIモデルのSB未配置の梁、小梁、符号梁、基礎梁、附属基礎を生成する
    /// </summary>
    public class StbSeqCreateModelApiGirder : StbSeqCreateModelAbst
    {
        /// <summary>
        /// Record number for beam and girder records, which is used plus 3000. Strip footings use
        /// s_nNoRecStripFooting as it stands, without the 3000.
        /// </summary>
        readonly int s_nNoRecGirder = 62;
        readonly int s_nNoRecStripFooting = 96;

        /// <summary>
        /// 引数に与えられたモデルを処理する固有の定義
        /// </summary>
        protected override bool onDo()
        {
            bool isSuccessed = true;
            // A model of any other type casts to null and ends the step below.
            StbGirder modelGirderStb = this.StbModel as StbGirder;

            if (modelGirderStb == null)
            {
                isSuccessed = false;
                return isSuccessed;
            }

            // APIモデルの登録
            Db114_AspModelApiGirder modelApiGirder = new Db114_AspModelApiGirder();

            int nRecNo = 0;

            StbSeqCreateModelAbst.TypeEnumApi114 type = TypeEnumApi114.Girder;

            if (!modelGirderStb.isFoundation)
            {
                // For an ordinary floor member, a beam counts as a beam and anything else
                // as a girder.
                type = modelGirderStb is StbBeam 
                                    ? TypeEnumApi114.Beam
                                    : TypeEnumApi114.Girder;

                nRecNo = s_nNoRecGirder + 3000;
            }
            else
            {
               // Searches the strip footing members for one on the same node pair, in either
               // direction. && binds tighter than ||, so each side of the || is a full two-node
               // match.
               var tmpStripMemberList = ModelMng.StBridgeMngModel.Root_StbModel.MemberMngModel.StripFndMemberModelList;
               var tmpStripModel = tmpStripMemberList.Find(
                                        (model => {
                                            bool isExists = false;
                                            StbStrip_Footing stripModel = model as StbStrip_Footing;
                                            if (stripModel.StartNodeId == modelGirderStb.StartNodeId
                                                && stripModel.EndNodeId == modelGirderStb.EndNodeId
                                                || stripModel.EndNodeId == modelGirderStb.StartNodeId
                                                && stripModel.StartNodeId == modelGirderStb.EndNodeId)

                                                isExists = true;
                                            
                                            return isExists;
                                        }));
  
              // No strip footing shares the nodes, so the member is stored as a foundation beam or
              // foundation girder. It uses the same record number as an ordinary member.
              if (tmpStripModel == null)
              {
                  type = modelGirderStb is StbBeam
                                    ? TypeEnumApi114.FndBeam
                                    : TypeEnumApi114.FndGirder;

                nRecNo = s_nNoRecGirder + 3000;
              }
              else
              {
                  // A matching strip footing makes this record a strip footing instead of a girder
                  // type.
                  type = TypeEnumApi114.StripFnd;

                  nRecNo = s_nNoRecStripFooting;
                  
              }
            }

            modelApiGirder.LayerNo = 0;
            modelApiGirder.AxisNoArray[0] = 0;
            modelApiGirder.AxisNoArray[1] = 0;
            modelApiGirder.AxisNo = 0;
            modelApiGirder.DataType = (int)type;

            modelApiGirder.IntDataArray[0] = modelGirderStb.Id;
            // Negative code built from the section number and record number. For example,
            // AspEachSectionNo 5 and nRecNo 3062 give -(50000 + 3062) = -53062.
            modelApiGirder.IntDataArray[1] = -(10000 * SectionInf.AspEachSectionNo + nRecNo);
            modelApiGirder.IntDataArray[2] = 0;
            // Packs both section numbers when they differ, e.g. common 2 and each 5 give 20005.
            // When they are equal only the common part is kept, e.g. 2 gives 20000.
            modelApiGirder.IntDataArray[3] = this.SectionInf.AspCommonSectionNo != SectionInf.AspEachSectionNo 
                                             ? 10000 * this.SectionInf.AspCommonSectionNo + this.SectionInf.AspEachSectionNo
                                             : 10000 * this.SectionInf.AspCommonSectionNo;

            modelApiGirder.IntDataArray[4] = 0;

            StbNode startNode = this.getNodeModel(modelGirderStb.StartNodeId);
            StbNode endNode = this.getNodeModel(modelGirderStb.EndNodeId);

            modelApiGirder.DoubleDataArray[0] = startNode.X;
            modelApiGirder.DoubleDataArray[1] = startNode.Y;
            modelApiGirder.DoubleDataArray[2] = startNode.Z;
            modelApiGirder.DoubleDataArray[3] = endNode.X;
            modelApiGirder.DoubleDataArray[4] = endNode.Y;
            modelApiGirder.DoubleDataArray[5] = endNode.Z;

            double offsetX = 0.0;
            double offsetY = 0.0;

            // GetOffset gets the plan coordinates of both ends and the member offset, and writes
            // the X and Y offsets through the ref arguments.
            this.GetOffset(startNode.X, startNode.Y, endNode.X, endNode.Y, modelGirderStb.Offset, ref offsetX, ref offsetY);

            // The same plan offset and the member Level are stored for the start and end point
            // alike.
            modelApiGirder.OffsetDoubleDataArray[0] = offsetX;
            modelApiGirder.OffsetDoubleDataArray[1] = offsetY;
            modelApiGirder.OffsetDoubleDataArray[2] = modelGirderStb.Level;
            modelApiGirder.OffsetDoubleDataArray[3] = offsetX;
            modelApiGirder.OffsetDoubleDataArray[4] = offsetY;
            modelApiGirder.OffsetDoubleDataArray[5] = modelGirderStb.Level;

            this.addModel(modelApiGirder);


            return isSuccessed;
        }
    }
}
