/*
 * Creates one ASP member brace for a StB brace, taking layer and axis placement from the API
 * record stored earlier under the brace's id. Vertical braces are looked up among Db118 wall API
 * records and become Db033 braces. All other kinds are looked up among Db115 slab API records and
 * become Db106 floor braces. Returns false and adds nothing when the section is not a
 * StbSecBrace_S or no matching API record is found.
 */
using System;
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbSeq.Seq
{
    /// <summary>
    /// 部材ブレースモデルを生成する手順クラス
    /// </summary>
    public class StbSeqCreateModelMemberBrace : StbSeqCreateModelAbst
    {
        /// <summary>
        /// 引数に与えられたモデルを処理する固有の定義
        /// </summary>
        protected override bool onDo()
        {
            bool isSuccessful = false;

            StbBrace stbBraceModel = this.StbModel as StbBrace;
            // Only steel brace sections are handled; any other section type casts to null and
            // fails the step.
            StbSecBrace_S stbSecBraceSModel = this.SectionInf.SectionModel as StbSecBrace_S;

            if (stbSecBraceSModel == null)
            {
                return isSuccessful;
            }

            // ブレースの種類
            if (stbSecBraceSModel.BraceKind == AbstStbSecBrace.EnumKindBrace.VERTICAL)
            {
                // APIモデルの取得
                Db118_AspModelApiWall apiModelWall = this.getApiModel(typeof(Db118_AspModelApiWall), stbBraceModel.Id) as Db118_AspModelApiWall;
                // No wall API record under this brace id means no brace is added and the step
                // fails.
                if (apiModelWall != null)
                {
                    Db033_AspModelMemberBrace newModel = new Db033_AspModelMemberBrace();
                    newModel.LayerNoArray[0] = apiModelWall.LayerNoArray[0];
                    newModel.LayerNoArray[1] = apiModelWall.LayerNoArray[1];

                    newModel.AxisNo = apiModelWall.AxisNo;
                    newModel.AxisNoArray[0] = apiModelWall.AxisNoArray[0];
                    newModel.AxisNoArray[1] = apiModelWall.AxisNoArray[1];

                    // The brace type is taken from the third integer value of the wall API record.
                    newModel.Type = apiModelWall.IntDataArray[2];
                    // The section number comes from this step's own section info, not from the API
                    // record.
                    newModel.SectionNo = this.SectionInf.AspEachSectionNo;


                    this.addModel(newModel);
                    isSuccessful = true;
                }
            }
            else
            {
                object apiModel = this.getApiModel(typeof(Db115_AspModelApiSlab), stbBraceModel.Id);
                Db115_AspModelApiSlab apiModelSlab = apiModel as Db115_AspModelApiSlab;
                if (apiModelSlab != null)
                {
                    Db106_AspModelMemberBraceFloor newModel = new Db106_AspModelMemberBraceFloor();

                    newModel.LayerNo = apiModelSlab.LayerNo;
                    newModel.AxisNoArray[0] = apiModelSlab.AxisNoArray[0];
                    newModel.AxisNoArray[1] = apiModelSlab.AxisNoArray[1];
                    newModel.AxisNoArray[2] = apiModelSlab.AxisNoArray[2];
                    newModel.AxisNoArray[3] = apiModelSlab.AxisNoArray[3];
                    newModel.AxisCount = apiModelSlab.AxisCount;

                    newModel.SectionNo = this.SectionInf.AspEachSectionNo;

                    newModel.Usage = 0;
                    // The diagonal layout repeats the four axis numbers of the slab's placement.
                    newModel.DiagonalLayoutArray[0] = apiModelSlab.AxisNoArray[0];
                    newModel.DiagonalLayoutArray[1] = apiModelSlab.AxisNoArray[1];
                    newModel.DiagonalLayoutArray[2] = apiModelSlab.AxisNoArray[2];
                    newModel.DiagonalLayoutArray[3] = apiModelSlab.AxisNoArray[3];

                    this.addModel(newModel);
                    isSuccessful = true;
                }
            }

            // True only when one of the branches added a record.
            return isSuccessful;
        }
    }
}
