/*
 * Builds one steel brace section from a source brace section record and appends it to the model's
 * steel brace section list. The section's name and floor are filled in first. The brace is marked
 * vertical or horizontal by searching all source models for a brace member that uses the same
 * section number. A single centered steel entry is added, with its shape and strengths taken from
 * the first steel record. onDo only creates the empty section and passes it to
 * createSectionStbModel, which does all the filling and the append; onDo always returns true.
 */
using StbDataBase.NSXml;
using AspDataBase;
using StbDataBase;
using StbDataBase.NSXml.NSST_BRIDGE;
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace AspSeq.Seq
{
    /// <summary>
    /// ブレース断面モデルの生成処理
    /// </summary>
    public class AspSeqCreateModelStbSectionBrace : AspSeqCreateModelStbAbst
    {
        /// <summary>
        /// Set at the start of createSectionStbModel and read by the search lambdas there.
        /// </summary>
        Db078_AspModelSectionBrace sectionModel
        {
            get;
            set;
        }

        Db052_AspModelSectionColumn[] m_aryStrengthSteelMain;
        /// <summary>
        /// Created on first read as three slots; entries stay null until assigned.
        /// </summary>
        Db052_AspModelSectionColumn[] steelMainStrengthArray
        {
            get
            {
                if (m_aryStrengthSteelMain == null)
                {
                    m_aryStrengthSteelMain = new Db052_AspModelSectionColumn[3];
                }
                return m_aryStrengthSteelMain;
            }
        }

        Db059_AspModelSectionColumnSteel[] m_aryShapeSteel;
        /// <summary>
        /// Created on first read as two slots; entries stay null until assigned.
        /// </summary>
        Db059_AspModelSectionColumnSteel[] steelShapeArray
        {
            get
            {
                if (m_aryShapeSteel == null)
                {
                    m_aryShapeSteel = new Db059_AspModelSectionColumnSteel[2];
                }
                return m_aryShapeSteel;
            }
        }

        /// <summary>
        /// ブレース断面モデルの生成処理を実施する
        /// </summary>
        /// <returns></returns>
        protected override bool onDo()
        {
            bool rBlData = true;

            StbSecBrace_S modelSecBrace = new StbSecBrace_S();
            createSectionStbModel(modelSecBrace);

            return rBlData;
        }

        /// <summary>
        /// ブレース断面モデルの作成する
        /// </summary>
        /// <param name="modelSecBrace"></param>
        private void createSectionStbModel(StbSecBrace_S modelSecBrace)
        {
            sectionModel = AspModel as Db078_AspModelSectionBrace;
            modelSecBrace.Id = this.getSectionId(sectionModel, false, false);

            Db010_AspModelNameSection modelDb10 = ModelMng.GetDb10SectionNameModel(sectionModel.SectionNo);
            if (modelDb10 != null)
            {
                modelSecBrace.Name = modelDb10.Name;
            }
            modelSecBrace.Floor = ModelMng.GetDb6FloorNameModel(sectionModel.LayerNo).Name;

            // Any brace member with this section number marks the section VERTICAL, and any
            // one-floor brace member with it marks it HORIZONTAL. The second check runs last, so
            // HORIZONTAL wins if both exist. If neither exists, BraceKind keeps its default.
            AspModelAbst aspBrace = ModelMng.ModelList.Find(
                (AspModelAbst model) =>
                {
                    bool rBlParam = false;
                    Db033_AspModelMemberBrace modelDb33 = model as Db033_AspModelMemberBrace;
                    if (modelDb33 != null && modelDb33.SectionNo == sectionModel.SectionNo)
                    {
                        rBlParam = true;
                    }
                    return rBlParam;
                });

            AspModelAbst aspBraceOneFloor = ModelMng.ModelList.Find(
                (AspModelAbst model) =>
                {
                    bool rBlParam = false;
                    Db106_AspModelMemberBraceFloor modelDb33 = model as Db106_AspModelMemberBraceFloor;
                    if (modelDb33 != null && modelDb33.SectionNo == sectionModel.SectionNo)
                    {
                        rBlParam = true;
                    }
                    return rBlParam;
                });

            if (aspBrace != null)
                modelSecBrace.BraceKind = StbSecBrace_S.EnumKindBrace.VERTICAL;
            if (aspBraceOneFloor != null)
                modelSecBrace.BraceKind = StbSecBrace_S.EnumKindBrace.HORIZONTAL;

            Db059_AspModelSectionColumnSteel modelSteelCol1 = ModelMng.GetDb59ColumnSectionModel(sectionModel.SteelNoArray[0]);
            Db059_AspModelSectionColumnSteel modelSteelCol2 = ModelMng.GetDb59ColumnSectionModel(sectionModel.SteelNoArray[1]);

            StbSecSteelBrace modelSteel = new StbSecSteelBrace();
            modelSteel.Position = StbSecSteelBrace.EnumPosBraceSteel.CENTER;
            // The shape and both strengths come only from the first steel record.
            modelSteel.Shape = modelSteelCol1.Name;

            // The main strength is matched using the first material number and the flange
            // thickness Tf. The web strength below uses the second material number and the web
            // thickness Tw. A material that is not found leaves its strength unset.
            Db003_AspModelMaterialSteel modelMatl1 = ModelMng.GetDb3SteelMaterialModel(
                modelSteelCol1.MaterialNoArray[0], modelSteelCol1.Tf, 31
                );
            if (modelMatl1 != null)
                modelSteel.MainStrength = modelMatl1.MaterialName;

            Db003_AspModelMaterialSteel modelMatl2 = ModelMng.GetDb3SteelMaterialModel(
                modelSteelCol1.MaterialNoArray[1], modelSteelCol1.Tw, 32
                );
            if (modelMatl2 != null)
                modelSteel.WebStrength = modelMatl2.MaterialName;

            modelSecBrace.Steel.Add(modelSteel);

            StBridgeMngModel.Root_StbModel.SectionMngModel.SBraceSecModelList.Add(modelSecBrace);
        }

    }
}
