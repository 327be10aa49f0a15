/*
 * Fills one model manager from a flat record list. The caller sets ModelList and Doc, then calls
 * Do. Do hands both to the lazily created AspMngModel and walks the list in its own order. Each
 * record whose exact runtime type is one of the tested model classes goes to ModelMng.Add. Records
 * of any other type pass through without being added. AspSeqCreateModelStb later reads this same
 * manager and list to build the ST_BRIDGE model, so the manager must be filled here first.
 */
using System;
using AspDataBase.Model;
using Ascal;

namespace AspSeq.Seq
{
    /// <summary>
    /// ASPファイルからアスドモデルを作成するクラス
    /// </summary>
    public class AspSeqCreateMngModel
    {
        // 基本リストデータ
        public AspLstModel ModelList { private get; set; }
        // ドキュメント
        public AsDoc Doc { private get; set; }

        // モデル管理
        private Model.AspMngModel m_mngModel;
        /// <summary>
        /// The manager is created on first read and never replaced, so ModelMng and every later Do
        /// call on this object share one instance. Do does not clear it, so calling Do twice passes
        /// every matching record to Add a second time.
        /// </summary>
        public Model.AspMngModel ModelMng { get { if (m_mngModel == null) m_mngModel = new Model.AspMngModel(); return m_mngModel; } }

        /// <summary>
        /// 実行
        /// </summary>
        /// <returns></returns>
        public bool Do()
        {
            // ret is never changed below, so Do returns true every time it completes. A failure
            // can only appear as an exception thrown from Add or from enumerating ModelList.
            bool ret = true;
            // The manager gets the same list reference, not a filtered copy. AspSeqCreateModelStb
            // later loops over ModelMng.ModelList, so it also sees records this loop skips, such
            // as Db001 and Db041, which its creator map handles.
            ModelMng.ModelList = ModelList;
            // Doc is only handed on to the manager. Nothing in this class reads it.
            ModelMng.Doc = Doc;

            // Records are passed to Add in list order, not grouped by type. If ModelList is null,
            // the foreach throws before anything is added.
            foreach (AspDataBase.Model.AspModelAbst top in ModelList)
            {
                // The exact runtime type is read once per record and compared with ==. A class
                // derived from one of the tested types matches none of the tests below, and that
                // record is not added.
                Type topType = top.GetType();

                // The tests are separate ifs, not else-if. A runtime type can equal at most one
                // typeof, so at most one Add runs per record, and reordering the tests changes
                // nothing. Once a test passes, the as cast cannot produce null.
                if (topType == typeof(AspDataBase.Model.Db002_AspModelMaterialBar))
                    ModelMng.Add(top as AspDataBase.Model.Db002_AspModelMaterialBar);

                // The cast fixes the static type of the argument, and C# picks the Add overload
                // from that static type at compile time. So Db003 and Db004 records reach
                // whichever overload matches each class.
                if (topType == typeof(AspDataBase.Model.Db003_AspModelMaterialSteel))
                    ModelMng.Add(top as AspDataBase.Model.Db003_AspModelMaterialSteel);

                if (topType == typeof(AspDataBase.Model.Db004_AspModelMaterialSteel))
                    ModelMng.Add(top as AspDataBase.Model.Db004_AspModelMaterialSteel);

                // Records from Db006 through Db012 are added the same way. A new record class
                // needs its own test here, or Add never sees it.
                if (topType == typeof(AspDataBase.Model.Db006_AspModelNameFloor))
                    ModelMng.Add(top as AspDataBase.Model.Db006_AspModelNameFloor);

                if (topType == typeof(AspDataBase.Model.Db007_AspModelNameAxis))
                    ModelMng.Add(top as AspDataBase.Model.Db007_AspModelNameAxis);

                if (topType == typeof(AspDataBase.Model.Db008_AspModelNameFloorSub))
                    ModelMng.Add(top as AspDataBase.Model.Db008_AspModelNameFloorSub);

                if (topType == typeof(AspDataBase.Model.Db009_AspModelNameSlope))
                    ModelMng.Add(top as AspDataBase.Model.Db009_AspModelNameSlope);

                if (topType == typeof(AspDataBase.Model.Db010_AspModelNameSection))
                    ModelMng.Add(top as AspDataBase.Model.Db010_AspModelNameSection);

                if (topType == typeof(AspDataBase.Model.Db011_AspModelOrder))
                    ModelMng.Add(top as AspDataBase.Model.Db011_AspModelOrder);

                if (topType == typeof(AspDataBase.Model.Db012_AspModelLayer))
                    ModelMng.Add(top as AspDataBase.Model.Db012_AspModelLayer);

                if (topType == typeof(AspDataBase.Model.Db015_AspModelPlan))
                    ModelMng.Add(top as AspDataBase.Model.Db015_AspModelPlan);

                if (topType == typeof(AspDataBase.Model.Db017_AspModelPlan))
                    ModelMng.Add(top as AspDataBase.Model.Db017_AspModelPlan);

                if (topType == typeof(AspDataBase.Model.Db018_AspModelSlope))
                    ModelMng.Add(top as AspDataBase.Model.Db018_AspModelSlope);

                if (topType == typeof(AspDataBase.Model.Db019_AspModelSlope))
                    ModelMng.Add(top as AspDataBase.Model.Db019_AspModelSlope);

                if (topType == typeof(AspDataBase.Model.Db022_AspModelFloorDown))
                    ModelMng.Add(top as AspDataBase.Model.Db022_AspModelFloorDown);

                // Db024 column, Db026 girder, Db030 slab, Db033 brace, Db035 wall, Db043 strip and
                // Db106 floor brace records are added here. They are also picked out by type again
                // in AspSeqCreateModelStb.getMemberModelCreateSeq.
                if (topType == typeof(AspDataBase.Model.Db024_AspModelMemberColumn))
                    ModelMng.Add(top as AspDataBase.Model.Db024_AspModelMemberColumn);

                if (topType == typeof(AspDataBase.Model.Db025_AspModelMemberColumnOffset))
                    ModelMng.Add(top as AspDataBase.Model.Db025_AspModelMemberColumnOffset);

                if (topType == typeof(AspDataBase.Model.Db026_AspModelMemberGirder))
                    ModelMng.Add(top as AspDataBase.Model.Db026_AspModelMemberGirder);

                if (topType == typeof(AspDataBase.Model.Db027_AspModelMemberGirderOffset))
                    ModelMng.Add(top as AspDataBase.Model.Db027_AspModelMemberGirderOffset);

                if (topType == typeof(AspDataBase.Model.Db029_AspModelMemberGirder))
                    ModelMng.Add(top as AspDataBase.Model.Db029_AspModelMemberGirder);

                if (topType == typeof(AspDataBase.Model.Db030_AspModelMemberSlab))
                    ModelMng.Add(top as AspDataBase.Model.Db030_AspModelMemberSlab);

                // AspSeqCreateModelStb later pairs a Db032 footing with a pile section by calling
                // ModelMng.GetDb91PileSectionModel with the footing's PileSectionNo. Both Db032
                // and Db091 records are handed to Add in this loop.
                if (topType == typeof(AspDataBase.Model.Db032_AspModelMemberFndFooting))
                    ModelMng.Add(top as AspDataBase.Model.Db032_AspModelMemberFndFooting);

                if (topType == typeof(AspDataBase.Model.Db033_AspModelMemberBrace))
                    ModelMng.Add(top as AspDataBase.Model.Db033_AspModelMemberBrace);
                
                if (topType == typeof(AspDataBase.Model.Db034_AspModelBrace))
                    ModelMng.Add(top as AspDataBase.Model.Db034_AspModelBrace);
                
                if (topType == typeof(AspDataBase.Model.Db035_AspModelMemberWall))
                    ModelMng.Add(top as AspDataBase.Model.Db035_AspModelMemberWall);

                if (topType == typeof(AspDataBase.Model.Db038_AspModelMemberOpen))
                    ModelMng.Add(top as AspDataBase.Model.Db038_AspModelMemberOpen);

                if (topType == typeof(AspDataBase.Model.Db043_AspModelMemberFndStrip))
                    ModelMng.Add(top as AspDataBase.Model.Db043_AspModelMemberFndStrip);

                if (topType == typeof(AspDataBase.Model.Db044_AspModelMemberFndStripTerminal))
                    ModelMng.Add(top as AspDataBase.Model.Db044_AspModelMemberFndStripTerminal);

                // From here the tests cover section-family records (Db047 onward).
                // AspSeqCreateModelStb later reads sections from ModelMng.SectionList entries
                // through their SectionAspModel property.
                if (topType == typeof(AspDataBase.Model.Db047_AspModelSectionColumn))
                    ModelMng.Add(top as AspDataBase.Model.Db047_AspModelSectionColumn);

                if (topType == typeof(AspDataBase.Model.Db048_AspModelSectionColumn))
                    ModelMng.Add(top as AspDataBase.Model.Db048_AspModelSectionColumn);

                if (topType == typeof(AspDataBase.Model.Db049_AspModelSectionColumn))
                    ModelMng.Add(top as AspDataBase.Model.Db049_AspModelSectionColumn);

                if (topType == typeof(AspDataBase.Model.Db051_AspModelSectionColumnConcrete))
                    ModelMng.Add(top as AspDataBase.Model.Db051_AspModelSectionColumnConcrete);

                if (topType == typeof(AspDataBase.Model.Db052_AspModelSectionColumn))
                    ModelMng.Add(top as AspDataBase.Model.Db052_AspModelSectionColumn);

                if (topType == typeof(AspDataBase.Model.Db055_AspModelSectionHoop))
                    ModelMng.Add(top as AspDataBase.Model.Db055_AspModelSectionHoop);

                if (topType == typeof(AspDataBase.Model.Db059_AspModelSectionColumnSteel))
                    ModelMng.Add(top as AspDataBase.Model.Db059_AspModelSectionColumnSteel);

                if (topType == typeof(AspDataBase.Model.Db062_AspModelSectionGirder))
                    ModelMng.Add(top as AspDataBase.Model.Db062_AspModelSectionGirder);

                if (topType == typeof(AspDataBase.Model.Db065_AspModelSectionGirderSteel))
                    ModelMng.Add(top as AspDataBase.Model.Db065_AspModelSectionGirderSteel);

                if (topType == typeof(AspDataBase.Model.Db066_AspModelSectionGirderConcrete))
                    ModelMng.Add(top as AspDataBase.Model.Db066_AspModelSectionGirderConcrete);

                if (topType == typeof(AspDataBase.Model.Db067_AspModelSectionGirderConcrete))
                    ModelMng.Add(top as AspDataBase.Model.Db067_AspModelSectionGirderConcrete);

                if (topType == typeof(AspDataBase.Model.Db068_AspModelSectionGirderBarMain))
                    ModelMng.Add(top as AspDataBase.Model.Db068_AspModelSectionGirderBarMain);

                if (topType == typeof(AspDataBase.Model.Db071_AspModelSectionGirderBarStp))
                    ModelMng.Add(top as AspDataBase.Model.Db071_AspModelSectionGirderBarStp);

                if (topType == typeof(AspDataBase.Model.Db073_AspModelSectionGirderBarWeb))
                    ModelMng.Add(top as AspDataBase.Model.Db073_AspModelSectionGirderBarWeb);

                if (topType == typeof(AspDataBase.Model.Db074_AspModelSectionGirderBarSpace))
                    ModelMng.Add(top as AspDataBase.Model.Db074_AspModelSectionGirderBarSpace);
                
                if (topType == typeof(AspDataBase.Model.Db078_AspModelSectionBrace))
                    ModelMng.Add(top as AspDataBase.Model.Db078_AspModelSectionBrace);

                if (topType == typeof(AspDataBase.Model.Db079_AspModelSectionBrace))
                    ModelMng.Add(top as AspDataBase.Model.Db079_AspModelSectionBrace);
                
                if (topType == typeof(AspDataBase.Model.Db080_AspModelSectionSlab))
                    ModelMng.Add(top as AspDataBase.Model.Db080_AspModelSectionSlab);

                if (topType == typeof(AspDataBase.Model.Db081_AspModelSectionSlabBar))
                    ModelMng.Add(top as AspDataBase.Model.Db081_AspModelSectionSlabBar);

                if (topType == typeof(AspDataBase.Model.Db082_AspModelSectionWall))
                    ModelMng.Add(top as AspDataBase.Model.Db082_AspModelSectionWall);

                if (topType == typeof(AspDataBase.Model.Db083_AspModelSectionOpen))
                    ModelMng.Add(top as AspDataBase.Model.Db083_AspModelSectionOpen);

                if (topType == typeof(AspDataBase.Model.Db084_AspModelSectionWallBar))
                    ModelMng.Add(top as AspDataBase.Model.Db084_AspModelSectionWallBar);

                if (topType == typeof(AspDataBase.Model.Db087_AspModelSectionFoundation))
                    ModelMng.Add(top as AspDataBase.Model.Db087_AspModelSectionFoundation);

                if (topType == typeof(AspDataBase.Model.Db088_AspModelSectionFoundationConcrete))
                    ModelMng.Add(top as AspDataBase.Model.Db088_AspModelSectionFoundationConcrete);

                if (topType == typeof(AspDataBase.Model.Db089_AspModelSectionFoundationBar))
                    ModelMng.Add(top as AspDataBase.Model.Db089_AspModelSectionFoundationBar);

                if (topType == typeof(AspDataBase.Model.Db090_AspModelSectionFoundationBarTaper))
                    ModelMng.Add(top as AspDataBase.Model.Db090_AspModelSectionFoundationBarTaper);

                if (topType == typeof(AspDataBase.Model.Db091_AspModelSectionPile))
                    ModelMng.Add(top as AspDataBase.Model.Db091_AspModelSectionPile);

                if (topType == typeof(AspDataBase.Model.Db092_AspModelFoundationBarPile))
                    ModelMng.Add(top as AspDataBase.Model.Db092_AspModelFoundationBarPile);

                if (topType == typeof(AspDataBase.Model.Db096_AspModelSectionFoundationStrip))
                    ModelMng.Add(top as AspDataBase.Model.Db096_AspModelSectionFoundationStrip);

                if (topType == typeof(AspDataBase.Model.Db097_AspModelSectionFoundationStripConcrete))
                    ModelMng.Add(top as AspDataBase.Model.Db097_AspModelSectionFoundationStripConcrete);

                if (topType == typeof(AspDataBase.Model.Db098_AspModelSectionFoundationStripBar))
                    ModelMng.Add(top as AspDataBase.Model.Db098_AspModelSectionFoundationStripBar);

                if (topType == typeof(AspDataBase.Model.Db105_AspModelSectionTanzaiSteel))
                    ModelMng.Add(top as AspDataBase.Model.Db105_AspModelSectionTanzaiSteel);

                if (topType == typeof(AspDataBase.Model.Db106_AspModelMemberBraceFloor))
                    ModelMng.Add(top as AspDataBase.Model.Db106_AspModelMemberBraceFloor);

                // Db076 is tested last, but because each record runs through every test, its
                // position has no effect. AspSeqCreateModelStb maps Db076 and Db059 records from
                // the model list to the steel section creator.
                if (topType == typeof(AspDataBase.Model.Db076_AspModelSectionGirderSteel))
                    ModelMng.Add(top as AspDataBase.Model.Db076_AspModelSectionGirderSteel);
                
            }

            // The result is fixed at true. Callers cannot use it to detect that some records were
            // skipped.
            return ret;
        }
    }
}
