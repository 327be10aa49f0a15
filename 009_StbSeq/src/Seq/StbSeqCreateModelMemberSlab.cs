/*
 * Turns a StB slab into an ASP member slab: a Db041 foundation slab when isFoundation is set,
 * otherwise a Db030 floor slab. Layer, the four axis numbers and the axis count are copied from
 * the Db115 API slab record with the same id. Without that record, layer and count are 0 and the
 * axes keep their defaults. With five or more axes, every Db116 record already in
 * ModelMng.ModelList that matches the first three axes and the layer becomes a Db042 or Db031
 * record. These are added before the main slab record. All records go through ModelMng.AddModel,
 * and the step always returns true.
 */
using System.Collections.Generic;
using static TalnoVo.KsGeo;
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbSeq.Seq
{
    /// <summary>
    /// 部材床（又は基礎スラブ）モデルを生成する手順クラス
    /// </summary>
    public class StbSeqCreateModelMemberSlab : StbSeqCreateModelAbst
    {
        /// <summary>
        /// スラブのAPIモデル
        /// </summary>
        public Db115_AspModelApiSlab SlabApi { private get; set; }

        /// <summary>
        /// 引数に与えられたモデルを処理する固有の定義
        /// </summary>
        protected override bool onDo()
        {
            bool isSuccessful = true;

            StbSlab stbSlabModel = this.StbModel as StbSlab;

            object apiModel = this.getApiModel(typeof(Db115_AspModelApiSlab), stbSlabModel.Id);
            Db115_AspModelApiSlab apiSlabModel = apiModel as Db115_AspModelApiSlab;

            int sectionNo = this.SectionInf.AspEachSectionNo;
            int nLayer = 0;
            // Stays null unless an API slab record is found, which is why the axis copies below
            // check it.
            int[] nAryAxis = null;
            int axisCount = 0;
            if (apiSlabModel != null)
            {
                nLayer = apiSlabModel.LayerNo;
                nAryAxis = apiSlabModel.AxisNoArray;
                axisCount = apiSlabModel.AxisCount;
            }
            


            if (stbSlabModel.isFoundation)
            {
                // 基礎スラブ(Db041)の作成
                Db041_AspModelMemberFndSlab newModelFndSlabDb041 = new Db041_AspModelMemberFndSlab();
                newModelFndSlabDb041.LayerNo = nLayer;

                if (nAryAxis != null)
                {
                    newModelFndSlabDb041.AxisNoArray[0] = nAryAxis[0];
                    newModelFndSlabDb041.AxisNoArray[1] = nAryAxis[1];
                    newModelFndSlabDb041.AxisNoArray[2] = nAryAxis[2];
                    newModelFndSlabDb041.AxisNoArray[3] = nAryAxis[3];
                }
                newModelFndSlabDb041.AxisCount = axisCount;

                // axisCount can only reach 5 when the API record was found, so nAryAxis is set
                // inside this block.
                if (axisCount >= 5)
                {
                    List<AspModelAbst> axisCoordList = ModelMng.ModelList.FindAll( 
                                                            (model => {
                                                                bool isExists = false;
                                                                Db116_AspModelApiSlab axisSlabModel = model as Db116_AspModelApiSlab;
                                                                if (axisSlabModel != null)
                                                                {
                                                                    // The match uses the first three axis numbers and
                                                                    // the layer; the fourth axis number is not compared.
                                                                    if (axisSlabModel.AxisNoArray[0] == nAryAxis[0]
                                                                        && axisSlabModel.AxisNoArray[1] == nAryAxis[1]
                                                                        && axisSlabModel.AxisNoArray[2] == nAryAxis[2]
                                                                        && axisSlabModel.LayerNo == nLayer)
                                                                    {
                                                                        isExists = true;
                                                                    }
                                                                }
                                                                return isExists;
                                                            }));

                    // Every entry passed the Db116 type test in the filter, so this cast holds.
                    foreach (Db116_AspModelApiSlab axisCoodModel in axisCoordList)
                    {
                        Db042_AspModelMemberFndSlab newModelFndSlabDb042 = new Db042_AspModelMemberFndSlab();
                        newModelFndSlabDb042.LayerNo = axisCoodModel.LayerNo;
                        newModelFndSlabDb042.AxisIndex = axisCoodModel.AxisIndex;
                        newModelFndSlabDb042.AxisNoArray[0] = axisCoodModel.AxisNoArray[0];
                        newModelFndSlabDb042.AxisNoArray[1] = axisCoodModel.AxisNoArray[1];
                        newModelFndSlabDb042.AxisNoArray[2] = axisCoodModel.AxisNoArray[2];
                        newModelFndSlabDb042.AxisNo = axisCoodModel.AxisNo;

                        // Each extra axis record is added before the Db041 slab that owns it.
                        this.ModelMng.AddModel(newModelFndSlabDb042);
                    }
                }

                newModelFndSlabDb041.SectionNo = sectionNo;
                // Level times -10, truncated toward zero. For example, 12.34 gives -123.4, stored
                // as -123; a Level of -25 gives 250.
                newModelFndSlabDb041.DownLevel = (int)(stbSlabModel.Level * -10);

                this.ModelMng.AddModel(newModelFndSlabDb041);
            }
            else
            {
                // 床スラブ(Db030)の作成
                Db030_AspModelMemberSlab newModelSlabDb030 = new Db030_AspModelMemberSlab();
                newModelSlabDb030.LayerNo = nLayer;

                if (nAryAxis != null)
                {
                    newModelSlabDb030.AxisNoArray[0] = nAryAxis[0];
                    newModelSlabDb030.AxisNoArray[1] = nAryAxis[1];
                    newModelSlabDb030.AxisNoArray[2] = nAryAxis[2];
                    newModelSlabDb030.AxisNoArray[3] = nAryAxis[3];
                }

                newModelSlabDb030.AxisCount = axisCount;

                // Same extra-axis handling as the foundation branch, but producing Db031 records.
                if (axisCount >= 5)
                {
                    List<AspModelAbst> axisCoordList = ModelMng.ModelList.FindAll(
                                                            (model =>
                                                            {
                                                                bool isExists = false;
                                                                Db116_AspModelApiSlab axisSlabModel = model as Db116_AspModelApiSlab;
                                                                if (axisSlabModel != null)
                                                                {
                                                                    if (axisSlabModel.AxisNoArray[0] == nAryAxis[0]
                                                                        && axisSlabModel.AxisNoArray[1] == nAryAxis[1]
                                                                        && axisSlabModel.AxisNoArray[2] == nAryAxis[2]
                                                                        && axisSlabModel.LayerNo == nLayer)
                                                                    {
                                                                        isExists = true;
                                                                    }
                                                                }
                                                                return isExists;
                                                            }));

                    // Db031 copies the same layer, axis index, three axis numbers and axis number
                    // as Db042 does above.
                    foreach (Db116_AspModelApiSlab axisCoodModel in axisCoordList)
                    {
                        Db031_AspModelMemberSlab newModelSlabDb031 = new Db031_AspModelMemberSlab();
                        newModelSlabDb031.LayerNo = axisCoodModel.LayerNo;
                        newModelSlabDb031.AxisIndex = axisCoodModel.AxisIndex;
                        newModelSlabDb031.AxisNoArray[0] = axisCoodModel.AxisNoArray[0];
                        newModelSlabDb031.AxisNoArray[1] = axisCoodModel.AxisNoArray[1];
                        newModelSlabDb031.AxisNoArray[2] = axisCoodModel.AxisNoArray[2];
                        newModelSlabDb031.AxisNo = axisCoodModel.AxisNo;

                        this.ModelMng.AddModel(newModelSlabDb031);
                    }
                }

                // The floor slab's downward level uses the same -10 scale as the foundation slab.
                newModelSlabDb030.SectionNo = sectionNo;
                newModelSlabDb030.DownLevel = (int)(stbSlabModel.Level * -10);
                // Two-way load is stored as 0; one-way load is stored as 1000 plus the
                // truncated angle, so 30.7 gives 1030.
                newModelSlabDb030.Direction = stbSlabModel.LoadDir == StbSlab.EnumDirLoadSlab.TWO_WAY ? 0 : 1000 + (int)stbSlabModel.LoadAngle;
                // The usage number is always written as 0.
                newModelSlabDb030.UsageNo = 0;

                this.ModelMng.AddModel(newModelSlabDb030);
            }
            

            return isSuccessful;
        }
    }
}
