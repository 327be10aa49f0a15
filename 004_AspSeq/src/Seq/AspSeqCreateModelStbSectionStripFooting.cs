/*
 * Converts one strip-footing section record from the ASP model into two ST-Bridge sections. The
 * first is an RC foundation section, whose continuous-footing shape and bar entries come from the
 * concrete and bar records the strip record points to. The second is an RC beam section, built
 * from the girder main-bar, stirrup, web, spacing and girder-concrete records it refers to. Each
 * referenced record is looked up through ModelMng by a number on the strip record, and a missing
 * record only leaves the matching part unset. Both sections are appended to the shared
 * StBridgeMngModel section lists, so each call adds one of each.
 */
using System;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace AspSeq.Seq
{
    /// <summary>
    /// Asp⇒Stbコンバート：与条基礎断面データ作成
    /// </summary>
    class AspSeqCreateModelStbSectionStripFooting : AspSeqCreateModelStbAbst
    {
        /// <summary>
        /// 処理の実行
        /// </summary>
        /// <returns></returns>
        protected override bool onDo()
        {
            // Stays true unless the footing concrete record for SectionNo is missing; in that case
            // both sections are still built and stored, but onDo returns false.
            bool fg = true;

            // ASPModelから入力のＴＢＬＥの取り出し
            AspDataBase.Model.Db096_AspModelSectionFoundationStrip aspFndSectionModel = this.AspModel as AspDataBase.Model.Db096_AspModelSectionFoundationStrip;

            // StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecFoundation_RCの作成
            StbSecFoundation_RC fndSectionModel = new StbSecFoundation_RC();

            // Id
            fndSectionModel.Id = this.getStripFndSectionId(aspFndSectionModel);

            // Name section_no
            AspDataBase.Model.Db010_AspModelNameSection nameSectionModel = this.ModelMng.GetDb10SectionNameModel(aspFndSectionModel.SectionNo);
            // The name comes from the Db010 name record keyed by SectionNo. There is no null
            // check, so that record has to exist.
            fndSectionModel.Name = nameSectionModel.Name;

            fndSectionModel.ConcreteStrength = this.getConcreteStrength(AspDataBase.Model.AspModelAbst.TypeMember.StripFnd, 0, 70);

            // All three foundation cover depths are written as 0.0 rather than read from any ASP
            // record.
            fndSectionModel.BottomCoverDepth = 0.0;
            fndSectionModel.TopCoverDepth = 0.0;
            fndSectionModel.SideCoverDepth = 0.0;

            // 主筋配筋とせん断補強筋配筋
            AspDataBase.Model.Db088_AspModelSectionFoundationConcrete aspConcreteModel = this.ModelMng.GetDb88ConcreteFootingFndSectionModel(aspFndSectionModel.SectionNo);
            // Only whether this record exists is used: it decides whether the Continuous shape is
            // created and whether onDo reports success.
            if (aspConcreteModel == null)
            {
                fg = false;
            }

            // Keyed by ConcreteNo, not SectionNo. When this record is absent, an empty
            // StbSecContinuous is still attached, provided the Db088 record exists.
            AspDataBase.Model.Db097_AspModelSectionFoundationStripConcrete aspStripConcreteModel = this.ModelMng.GetDb97ConcreteStripFndSectionModel(aspFndSectionModel.ConcreteNo);

            StbMngSecConcreteFnd stbFootings = new StbMngSecConcreteFnd();
            // The concrete holder is attached before it is filled, so the section carries a
            // StbMngSecConcreteFnd even when no Continuous shape is set.
            fndSectionModel.Concrete = stbFootings;

            // StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecFoundation_RC.Beginning
            if (aspConcreteModel != null)
            {
                StbSecContinuous stbContinuous = new StbSecContinuous();
                if (aspStripConcreteModel != null)
                {
                    // Width, base depth and tip depth are copied unchanged from the strip concrete
                    // record, with no unit conversion, and Type is left null.
                    stbContinuous.Width = aspStripConcreteModel.Width;
                    stbContinuous.BaseDepth = aspStripConcreteModel.BaseThick;
                    stbContinuous.TipDepth = aspStripConcreteModel.TipThick;
                    stbContinuous.Type = null;
                }
                stbFootings.Continuous = stbContinuous;
            }

            // Bar entries are added through this reference into the section's BarArrangement in
            // this order: outer bottom, inner bottom, transverse top, transverse bottom,
            // horizontal. Each entry is skipped when its bar material record is not found.
            StbLstBarFnd barArrangementS = fndSectionModel.BarArrangement;
            // aspStripBarModel is null when BarNo has no record; the bar entries below are then
            // skipped.
            AspDataBase.Model.Db098_AspModelSectionFoundationStripBar aspStripBarModel = this.ModelMng.GetDb98BarStripFndSectionModel(aspFndSectionModel.BarNo);

            // StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecFoundation_RC.Ending
            StbInfBarFndContinuous stbContinuousBar;
            AspDataBase.Model.Db002_AspModelMaterialBar materialModel;
            string diameterName;

            // 下端筋(外側）
            stbContinuousBar = new StbInfBarFndContinuous();
            // Index 2 of the diameter and pitch arrays holds the outer bottom layer. This entry is
            // stored by pitch, with BarD taken straight from the material record's DiameterName.
            materialModel = aspStripBarModel == null ? null : this.ModelMng.GetDb2BarMaterialModel(aspStripBarModel.BarDiameterNoArray[2]);
            if (materialModel != null)
            {
                diameterName = this.getDiameterName(aspStripBarModel.BarDiameterNoArray[2], 0);
                stbContinuousBar.Position = StbInfBarFndContinuous.EnumPosBarFndContinuous.MAIN_BOTTOM;
                stbContinuousBar.BarD = materialModel.DiameterName;
                stbContinuousBar.BarStrength = materialModel.MaterialName;
                stbContinuousBar.Count = 0; // 使わない
                stbContinuousBar.BarPitch = aspStripBarModel.BarPitchArray[2];
                barArrangementS.Add(stbContinuousBar);
            }
            // 下端筋(内側）
            stbContinuousBar = new StbInfBarFndContinuous();
            materialModel = aspStripBarModel == null ? null : this.ModelMng.GetDb2BarMaterialModel(aspStripBarModel.BarDiameterNoArray[0]);
            if (materialModel != null)
            {
                // Unlike the other entries, this one takes its BarD from getDiameterName, which
                // combines diameter entries 0 and 1. The material record for entry 0 still
                // supplies the strength.
                diameterName = this.getDiameterName(aspStripBarModel.BarDiameterNoArray[0], aspStripBarModel.BarDiameterNoArray[1]);
                stbContinuousBar.Position = StbInfBarFndContinuous.EnumPosBarFndContinuous.MAIN_TOP;
                stbContinuousBar.BarD = diameterName;
                stbContinuousBar.BarStrength = materialModel.MaterialName;
                stbContinuousBar.Count = 0; // 使わない
                stbContinuousBar.BarPitch = aspStripBarModel.BarPitchArray[0];
                barArrangementS.Add(stbContinuousBar);
            }
            // 横方向配力筋（上端）
            stbContinuousBar = new StbInfBarFndContinuous();
            // Transverse bars are stored by count rather than by pitch. The count is read from
            // TransbersBarCountArray at the same index as the diameter: 2 for the top entry, 0 for
            // the bottom entry and 1 for the horizontal entry.
            materialModel = aspStripBarModel == null ? null : this.ModelMng.GetDb2BarMaterialModel(aspStripBarModel.TransbersBarDiameterNoArray[2]);
            if (materialModel != null)
            {
                stbContinuousBar.Position = StbInfBarFndContinuous.EnumPosBarFndContinuous.TRANSVERS_TOP;
                stbContinuousBar.BarD = materialModel.DiameterName;
                stbContinuousBar.BarStrength = materialModel.MaterialName;
                stbContinuousBar.Count = aspStripBarModel.TransbersBarCountArray[2];
                stbContinuousBar.BarPitch = 0.0; //使わない
                barArrangementS.Add(stbContinuousBar);
            }
            // 横方向配力筋（下端）
            stbContinuousBar = new StbInfBarFndContinuous();
            stbContinuousBar.Position = StbInfBarFndContinuous.EnumPosBarFndContinuous.TRANSVERS_BOTTOM;
            materialModel = aspStripBarModel == null ? null : this.ModelMng.GetDb2BarMaterialModel(aspStripBarModel.TransbersBarDiameterNoArray[0]);
            if (materialModel != null)
            {
                stbContinuousBar.BarD = materialModel.DiameterName;
                stbContinuousBar.BarStrength = materialModel.MaterialName;
                stbContinuousBar.Count = aspStripBarModel.TransbersBarCountArray[0];
                stbContinuousBar.BarPitch = 0.0; //使わない
                barArrangementS.Add(stbContinuousBar);
            }
            // 下端筋（補強筋）
            stbContinuousBar = new StbInfBarFndContinuous();
            stbContinuousBar.Position = StbInfBarFndContinuous.EnumPosBarFndContinuous.HORIZONTAL;
            materialModel = aspStripBarModel == null ? null : this.ModelMng.GetDb2BarMaterialModel(aspStripBarModel.TransbersBarDiameterNoArray[1]);
            if (materialModel != null)
            {
                stbContinuousBar.BarD = materialModel.DiameterName;
                stbContinuousBar.BarStrength = materialModel.MaterialName;
                stbContinuousBar.Count = aspStripBarModel.TransbersBarCountArray[1];
                stbContinuousBar.BarPitch = 0.0; //使わない
                barArrangementS.Add(stbContinuousBar);
            }
            // The foundation section is appended whatever happened above, including when fg is
            // false or no bar entry was added.
            this.StBridgeMngModel.Root_StbModel.SectionMngModel.RcFoundationSecModelList.Add(fndSectionModel);

            // StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecFoundation_RCの作成はここまで

            // StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecBeam_RCの作成
            StbSecBeam_RC stbSecBeamModel = new StbSecBeam_RC();

            // Id
            stbSecBeamModel.Id = this.getSectionId(aspFndSectionModel, false, false);

            // Main-bar records for the first, second and third layers come from
            // GirderMainBarNoArray entries 0, 1 and 2. Each lookup may return null, and each later
            // use checks for that.
            AspDataBase.Model.Db068_AspModelSectionGirderBarMain aspMainGirderBarModel0 = this.ModelMng.GetDb68MainBarGirderModel(aspFndSectionModel.GirderMainBarNoArray[0]);
            AspDataBase.Model.Db068_AspModelSectionGirderBarMain aspMainGirderBarModel1 = this.ModelMng.GetDb68MainBarGirderModel(aspFndSectionModel.GirderMainBarNoArray[1]);
            AspDataBase.Model.Db068_AspModelSectionGirderBarMain aspMainGirderBarModel2 = this.ModelMng.GetDb68MainBarGirderModel(aspFndSectionModel.GirderMainBarNoArray[2]);
            AspDataBase.Model.Db071_AspModelSectionGirderBarStp aspGirderBarStpModel = this.ModelMng.GetDb71StpBarGirderModel(aspFndSectionModel.STPNo);
            AspDataBase.Model.Db073_AspModelSectionGirderBarWeb aspGirderBarWebModel = this.ModelMng.GetDb73WebBarGirderModel(aspFndSectionModel.WebBarNo);
            AspDataBase.Model.Db074_AspModelSectionGirderBarSpace aspGirderBarSpace = this.ModelMng.GetDb74SpaceBarGirderModel(aspFndSectionModel.SpaceBarNo);

            if (aspMainGirderBarModel0 != null)
            {
                // Diameter and strength for the beam's main bars are taken only from UpBarArray[2]
                // of the first layer's record.
                AspDataBase.Model.Db002_AspModelMaterialBar materialBarModel = this.ModelMng.GetDb2BarMaterialModel(aspMainGirderBarModel0.UpBarArray[2]);
                if (materialBarModel != null)
                {
                    stbSecBeamModel.MainBarDiameter = materialBarModel.DiameterName;
                    stbSecBeamModel.MainBarStrength = materialBarModel.MaterialName;
                }
            }

            if (aspGirderBarStpModel != null)
            {
                AspDataBase.Model.Db002_AspModelMaterialBar materialBarModel = this.ModelMng.GetDb2BarMaterialModel(aspGirderBarStpModel.BarNo);
                if (materialBarModel != null)
                {
                    stbSecBeamModel.StirrupBarDiameter = materialBarModel.DiameterName;
                    stbSecBeamModel.StirrupBarStrength = materialBarModel.MaterialName;
                }
            }

            if (aspGirderBarWebModel != null)
            {
                AspDataBase.Model.Db002_AspModelMaterialBar materialBarModel = this.ModelMng.GetDb2BarMaterialModel(aspGirderBarWebModel.BarNo);
                if (materialBarModel != null)
                {
                    stbSecBeamModel.WebBarDiameter = materialBarModel.DiameterName;
                    stbSecBeamModel.WebBarStrength = materialBarModel.MaterialName;
                }
            }

            if (aspGirderBarSpace != null)
            {
                AspDataBase.Model.Db002_AspModelMaterialBar materialBarModel = this.ModelMng.GetDb2BarMaterialModel(aspGirderBarSpace.BarNo);
                if (materialBarModel != null)
                {
                    stbSecBeamModel.SpacingBarDiameter = materialBarModel.DiameterName;
                    stbSecBeamModel.SpacingBarStrength = materialBarModel.MaterialName;
                }
            }

            if (aspMainGirderBarModel0 != null)
            {
                // Cover depths divide the raw array value by 10 and truncate: an UpBarArray[4] of
                // 65 gives 6.5, which is stored as 6. Left, right and top share the top value, and
                // bottom uses DownBarArray[4].
                stbSecBeamModel.LeftCoverDepth = (int)(aspMainGirderBarModel0.UpBarArray[4] / 10.0);
                stbSecBeamModel.RightCoverDepth = (int)(aspMainGirderBarModel0.UpBarArray[4] / 10.0);
                stbSecBeamModel.TopCoverDepth = (int)(aspMainGirderBarModel0.UpBarArray[4] / 10.0);
                stbSecBeamModel.BottomCoverDepth = (int)(aspMainGirderBarModel0.DownBarArray[4] / 10.0);
            }

            double barInterval = 0.0;
            if (aspMainGirderBarModel0 != null && aspMainGirderBarModel1 != null)
            {
                // The bar interval is the absolute difference of the first and second layers'
                // UpBarArray[4] values, divided by 10 and truncated. For example, 65 and 130 give
                // 65 / 10 = 6.5, stored as 6. The interval stays 0.0 unless both records exist.
                barInterval = (int)(Math.Abs(aspMainGirderBarModel0.UpBarArray[4] - aspMainGirderBarModel1.UpBarArray[4]) / 10.0);
                if (barInterval < 0)
                {
                    barInterval = 0;
                }
            }
            stbSecBeamModel.BarInterval = barInterval;


            AspDataBase.Model.Db067_AspModelSectionGirderConcrete girderConcreteModel = this.ModelMng.GetDb67ConcreteGirderModel(aspFndSectionModel.GirderConcreteNo);
            // Width B and depth D are copied unchanged. Without a girder concrete record, Concrete
            // is not assigned here.
            if (girderConcreteModel != null)
            {
                stbSecBeamModel.Concrete = new StbMngSecConcreteBeam();
                stbSecBeamModel.Concrete.BeamStraight = new StbSecConcreteBeamStraight();
                stbSecBeamModel.Concrete.BeamStraight.Width = girderConcreteModel.B;
                stbSecBeamModel.Concrete.BeamStraight.Depth = girderConcreteModel.D;
            }

            StbSecBeam_Same_Section stbBarArrangementSameSecModel = new StbSecBeam_Same_Section();
            // The single same-section arrangement is added only when all three main-bar layers,
            // the stirrup record and the spacing record exist. The web record is optional; without
            // it, WebCount is 0.
            if (aspMainGirderBarModel0 != null && aspMainGirderBarModel1 != null && aspMainGirderBarModel2 != null && aspGirderBarStpModel != null && aspGirderBarSpace != null && aspGirderBarStpModel != null)
            {
                // Each layer's count is the sum of array entries 0 and 1. For example, an
                // UpBarArray starting 3, 2 gives 5 top bars in that layer.
                stbBarArrangementSameSecModel.MainTop1stCount = aspMainGirderBarModel0.UpBarArray[0] + aspMainGirderBarModel0.UpBarArray[1];
                stbBarArrangementSameSecModel.MainTop2ndCount = aspMainGirderBarModel1.UpBarArray[0] + aspMainGirderBarModel1.UpBarArray[1];
                stbBarArrangementSameSecModel.MainTop3rdCount = aspMainGirderBarModel2.UpBarArray[0] + aspMainGirderBarModel2.UpBarArray[1];

                stbBarArrangementSameSecModel.MainBottom1stCount = aspMainGirderBarModel0.DownBarArray[0] + aspMainGirderBarModel0.DownBarArray[1];
                stbBarArrangementSameSecModel.MainBottom2ndCount = aspMainGirderBarModel1.DownBarArray[0] + aspMainGirderBarModel1.DownBarArray[1];
                stbBarArrangementSameSecModel.MainBottom3rdCount = aspMainGirderBarModel2.DownBarArray[0] + aspMainGirderBarModel2.DownBarArray[1];

                stbBarArrangementSameSecModel.StirrupCount = aspGirderBarStpModel.Count;
                stbBarArrangementSameSecModel.StirrupPitch = aspGirderBarStpModel.Pitch;

                // SpaceCount is fixed at 1; only the pitch comes from the spacing record.
                stbBarArrangementSameSecModel.SpaceCount = 1;
                stbBarArrangementSameSecModel.SpacePitch = aspGirderBarSpace.Pitch;

                stbBarArrangementSameSecModel.WebCount = aspGirderBarWebModel != null ? aspGirderBarWebModel.Count : 0;

                stbSecBeamModel.BarArrangement.Add(stbBarArrangementSameSecModel);
            }

            // The beam section is appended even when no arrangement was added, so each call adds
            // exactly one beam section.
            this.StBridgeMngModel.Root_StbModel.SectionMngModel.RcBeamSecModelList.Add(stbSecBeamModel);

            return fg;
        }
    }
}
