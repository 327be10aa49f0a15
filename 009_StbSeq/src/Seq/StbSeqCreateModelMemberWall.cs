/*
 * Creates one Db035 member wall from a StB wall, copying layer and axis data from the Db118 API
 * wall record with the same id. It then adds one Db038 opening member for each opening in the
 * wall's OpenList, placed on the same axis. When no API wall record exists, the step returns false
 * and adds nothing, not even the openings. Each opening's section number comes from the section
 * info whose open list contains that opening.
 */
using System;
using System.Linq;
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using StbSeq.Model;


namespace StbSeq.Seq
{
    /// <summary>
    /// 部材壁モデルを生成する手順クラス
    /// </summary>
    public class StbSeqCreateModelMemberWall : StbSeqCreateModelAbst
    {
        /// <summary>
        /// 引数に与えられたモデルを処理する固有の定義
        /// </summary>
        protected override bool onDo()
        {
            bool isSuccessful = false;

            StbWall stbWallModel = this.StbModel as StbWall;

            // APIモデルの取得
            Db118_AspModelApiWall apiModelWall = this.getApiModel(typeof(Db118_AspModelApiWall), stbWallModel.Id) 
                                                    as Db118_AspModelApiWall;

            // Without the API wall record there is no placement, so the step fails here.
            if (apiModelWall == null)
            {
                return isSuccessful;
            }

            Db035_AspModelMemberWall newModelWall = new Db035_AspModelMemberWall();
            newModelWall.LayerNoArray[0] = apiModelWall.LayerNoArray[0];
            newModelWall.LayerNoArray[1] = apiModelWall.LayerNoArray[1];

            newModelWall.AxisNo = apiModelWall.AxisNo;

            newModelWall.AxisNoArray[0] = apiModelWall.AxisNoArray[0];
            newModelWall.AxisNoArray[1] = apiModelWall.AxisNoArray[1];

            newModelWall.SectionNo = this.SectionInf.AspEachSectionNo;

            // The wall record is added before its openings.
            this.addModel(newModelWall);

            // 壁に配置されている開口
            foreach (StbOpen infStbOpen in stbWallModel.OpenList)
            {
                // apiModelWall is known to be non-null here because of the earlier return.
                createOpenMemberModel(infStbOpen, apiModelWall);
            }
            isSuccessful = true;
            return isSuccessful;
        }

        #region Privateメソッド
        /// <summary>
        /// 開口部材モデルを生成する
        /// </summary>
        private void createOpenMemberModel(StbOpen infOpen, Db118_AspModelApiWall modelApi)
        {
            Db038_AspModelMemberOpen newModelOpenMem = new Db038_AspModelMemberOpen();
            if (modelApi != null)
            {
                // The opening takes the wall's first layer number, and its base axis is the wall's
                // first axis number.
                newModelOpenMem.LayerNo = modelApi.LayerNoArray[0];
                newModelOpenMem.AxisNo = modelApi.AxisNo;
                newModelOpenMem.AxisNoArray[0] = modelApi.AxisNoArray[0];
                newModelOpenMem.AxisNoArray[1] = modelApi.AxisNoArray[1];

                newModelOpenMem.BaseAxisNo = modelApi.AxisNoArray[0];
            }
            newModelOpenMem.Position = 0;
            // PositionX is truncated to an int, e.g. 1250.7 gives 1250.
            newModelOpenMem.Distance = (int)infOpen.PositionX;

            // Takes the first StbInfSectionOpen in the section list whose OpenList contains this
            // opening. Section infos of other types are skipped.
            var tmpInfSecOpens = this.ModelMng.SectionList.Find(
                                (inf =>
                                {
                                    bool isExists = false;
                                    StbInfSectionOpen infSectionOpen = inf as StbInfSectionOpen;
                                    if (infSectionOpen == null)
                                    {
                                        return isExists;
                                    }

                                    if (!infSectionOpen.OpenList.Contains(infOpen))
                                    {
                                        return isExists;
                                    }
                                    isExists = true;
                                    return isExists;
                                }));

            // When no section info holds the opening, SectionNo keeps its default value.
            if (tmpInfSecOpens != null)
            {
                newModelOpenMem.SectionNo = tmpInfSecOpens.AspEachSectionNo;
            }

            this.addModel(newModelOpenMem);
        }
        #endregion
    }
}
