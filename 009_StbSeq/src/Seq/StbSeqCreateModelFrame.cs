/*
 * Adds two count records straight to ModelMng.ModelList: a floor-name record and an axis-name
 * record, both numbered 0 and holding as text the number of stories and axes in the source model.
 * For example, 12 stories and 8 axes give names "12" and "8".
 */
using AspDataBase.Model;

namespace StbSeq.Seq
{
    /// <summary>
    /// ASP骨組（フレーム）作成シーケンス。
    /// </summary>
    public class StbSeqCreateModelFrame : StbSeqCreateModelAbst
    {
        /// <summary>
        /// 一連の処理
        /// </summary>
        protected override bool onDo()
        {
            bool bRet = true;

            // db6_aspmodelnamefloor
            Db006_AspModelNameFloor modelAspNameFloor = new Db006_AspModelNameFloor();
            modelAspNameFloor.No = 0;
            int nCount = this.ModelMng.StBridgeMngModel.Root_StbModel.StbStories.Count;
            modelAspNameFloor.Name = nCount.ToString();
            this.ModelMng.ModelList.Add(modelAspNameFloor);

            // Db007_AspModelNameAxis
            Db007_AspModelNameAxis modelAspNameAxis = new Db007_AspModelNameAxis();
            modelAspNameAxis.No = 0;
            int nAxisCount = this.ModelMng.StBridgeMngModel.Root_StbModel.StbAxes.Count;
            modelAspNameAxis.Name = nAxisCount.ToString();
            this.ModelMng.ModelList.Add(modelAspNameAxis);


            return bRet;

        }



    }
}
