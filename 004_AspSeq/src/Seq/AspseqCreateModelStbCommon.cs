/*
 * Fills the ST-Bridge common block from the ASP model. The project name comes from the Db001 title
 * record held in AspModel. The concrete strength and the bar strength list come from scanning
 * every record in ModelMng.ModelList. The new StbCommon is attached to StBridgeMngModel first and
 * filled afterwards.
 */
using System.Collections.Generic;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbCommon;
using AspDataBase.Model;

namespace AspSeq.Seq
{
    /// <summary>
    /// Asp⇒Stbコンバート：Commonデータ作成
    /// </summary>
    public class AspSeqCreateModelStbCommon : AspSeqCreateModelStbAbst
    {
        /// <summary>
        /// 処理の実行
        /// </summary>
        /// <returns></returns>
        protected override bool onDo()
        {
            bool fg = true;

            // ASPModelからの入力ＴＢＬＥの取り出し
            AspDataBase.Model.Db001_AspModelTitle aspTitle = this.AspModel as AspDataBase.Model.Db001_AspModelTitle;

            // StbDataBase.NSXml.NSST_BRIDGE.StbCommonのセットアップ
            StbDataBase.NSXml.NSST_BRIDGE.StbCommon stbCommonModel = new StbDataBase.NSXml.NSST_BRIDGE.StbCommon();
            this.StBridgeMngModel.Root_StbCommon = stbCommonModel;
            stbCommonModel.GlobalId = string.Empty;
            stbCommonModel.ProjectName = aspTitle.Title;
            stbCommonModel.AppName = "Archdata Asin";
            stbCommonModel.ConcreteStrentgh = null;
            stbCommonModel.StlStandardCode = null;

            // コンクリートデータのはしご
            foreach (AspDataBase.Model.AspModelAbst model in this.ModelMng.ModelList)
            {
                if (model is AspDataBase.Model.Db005_AspModelMaterialConcrete)
                {
                    AspDataBase.Model.Db005_AspModelMaterialConcrete materialConModel = model as AspDataBase.Model.Db005_AspModelMaterialConcrete;

                    // Each concrete material whose StoryArray[1] is 0 overwrites the value, so the
                    // last such record in ModelList wins. If there is none, ConcreteStrentgh stays
                    // null.
                    if (materialConModel.StoryArray[1] == 0)    // Asp.1の設計基準強度を使う
                    {
                        stbCommonModel.ConcreteStrentgh = materialConModel.FcName;
                    }
                }
            }

            // ASPModelからの入力ＴＢＬＥの取り出しはここまで
            // StbCommonの要素 BarStrengthListの作成
            List<StbReinforcement_Strength> barStrengthList = null;

            // 鉄筋データのはしご
            foreach (AspDataBase.Model.AspModelAbst model in this.ModelMng.ModelList)
            {
                if (model is AspDataBase.Model.Db002_AspModelMaterialBar)
                {
                    AspDataBase.Model.Db002_AspModelMaterialBar materialBarModel = model as AspDataBase.Model.Db002_AspModelMaterialBar;

                    StbReinforcement_Strength reinforcementStrength = new StbReinforcement_Strength();
                    reinforcementStrength.D = materialBarModel.DiameterName;
                    reinforcementStrength.SD = materialBarModel.MaterialName;
                    // The list is created only at the first bar material, so BarStrengthList stays
                    // null when the model has no Db002 records. Each bar record adds one entry,
                    // duplicates included.
                    if (barStrengthList == null)
                    {
                        barStrengthList = new List<StbReinforcement_Strength>();
                    }
                    barStrengthList.Add(reinforcementStrength);
                }
            }
            stbCommonModel.BarStrengthList = barStrengthList;

            return fg;
        }
    }
}
