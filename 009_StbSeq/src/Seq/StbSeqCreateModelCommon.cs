/*
 * Converts the StB common data into an ASP title model, one bar material per bar strength entry
 * and one concrete material. onDo reads Root_StbCommon into commonModelStb, which the three
 * private creators then share. When that root is null nothing is created, but the step still
 * reports success.
 */
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbCommon;
using StbDataBase.NSXml.NSST_BRIDGE;

namespace StbSeq.Seq
{
    /// <summary>
    /// 共通モデルを生成する手順クラス
    /// </summary>
    public class StbSeqCreateModelCommon : StbSeqCreateModelAbst
    {
        /// <summary>
        /// Set in onDo before the create methods run. They read it without a null check and rely on
        /// that order.
        /// </summary>
        private StbCommon commonModelStb { get; set; }

        /// <summary>
        /// 引数に与えられたモデルを処理する固有の定義
        /// </summary>
        protected override bool onDo()
        {
            bool isSuccessed = true;

            this.commonModelStb = this.ModelMng.StBridgeMngModel.Root_StbCommon;

            if (this.commonModelStb != null)
            {
                this.createTitle();

                this.createBarMaterial();

                this.createConcreteMaterial();
            }

            return isSuccessed;
        }

        #region Privateメソッド
        /// <summary>
        /// タイトルモデルを生成する
        /// </summary>
        private void createTitle()
        {
            Db001_AspModelTitle modelTitleAsp = new Db001_AspModelTitle();

            modelTitleAsp.Title = this.commonModelStb.ProjectName;
            modelTitleAsp.VersionData = 1;
            modelTitleAsp.FileType = -2;
            modelTitleAsp.FileFormat[0] = 3;
            modelTitleAsp.FileFormat[1] = 1;

            // The title is added with ModelMng.AddModel directly, not through addModel.
            this.ModelMng.AddModel(modelTitleAsp);
        }

        /// <summary>
        /// 鉄筋モデルを生成する
        /// </summary>
        private void createBarMaterial()
        {
            foreach (StbReinforcement_Strength infStbBarMat in this.commonModelStb.BarStrengthList)
            {
                string d = infStbBarMat.D;
                string sD = infStbBarMat.SD;

                // Each bar strength entry passes its D and SD strings with a fixed third argument
                // of 1.
                this.addBarMaterialModelEx(d, sD, 1);
            }
        }

        /// <summary>
        /// コンクリートモデルを生成する
        /// </summary>
        private void createConcreteMaterial()
        {
            // A single concrete material is created with no name, the common concrete strength and
            // TypeMember.Null.
            this.addConcreteMaterialModel(
                        null,
                        this.commonModelStb.ConcreteStrentgh,
                        AspModelAbst.TypeMember.Null
                        );
        }

        #endregion
    }
}
