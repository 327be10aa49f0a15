/*
 * Builds a steel section figure from a Db059 column steel record. Records of any other type return
 * true without doing anything. It reads the Db010 section name by SectionNo, passes that record's
 * Kind as an integer to the Db065 steel lookup, and fills Id and Name from the results.
 */
namespace AspSeq.Seq
{
    public class AspSeqCreateModelStbSectionSteel:AspSeqCreateModelStbAbst
    {
        /// <summary>
        /// 鉄骨モデルの作成を行う
        /// </summary>
        /// <returns></returns>
        protected override bool onDo()
        {
            bool ret = true;
            // アスド鉄骨
            AspDataBase.Model.Db059_AspModelSectionColumnSteel modelColumn;
            modelColumn = AspModel as AspDataBase.Model.Db059_AspModelSectionColumnSteel;
            if (modelColumn == null)
            {
                return ret;
            }
            // アスド番地情報
            AspDataBase.Model.Db010_AspModelNameSection supportSection;
            supportSection = ModelMng.GetDb10SectionNameModel(modelColumn.SectionNo);
            // 鉄骨情報
            AspDataBase.Model.Db065_AspModelSectionGirderSteel modelGirderSteel;
            // The integer value of Kind, not SectionNo, selects the Db065 steel record.
            modelGirderSteel = ModelMng.GetDb65GirderSteelSectionModel((int)supportSection.Kind);
            // 鉄骨ST-BRIDGEモデル作成
            StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSectionSteelFigure stbSS = new StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSectionSteelFigure();
            stbSS.Id = createMemberId(modelColumn);
            stbSS.Name = modelGirderSteel.Name;
            // 鉄骨既製鋼材情報
            int sizeWeb = getWebSize(modelGirderSteel.Height, modelGirderSteel.Thickness1, modelGirderSteel.Tickness2);

            return ret;
        }
    }
}
