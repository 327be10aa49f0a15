/*
 * Converts one reinforced-concrete beam section from the STB model into girder section records
 * stored through ModelMng. onDo casts StbModel to StbSecBeam_RC, registers a concrete material for
 * BEAM and GIRDER kinds, adds concrete shapes, and picks a bar layout from the runtime type of the
 * first BarArrangement entry. For the center, start and end it calls createBarSame or
 * createBarStartEnd, which add bar records through addMainBar and the material helpers and return
 * ids through ref parameters. Those ids fill three Db062 records with Condition 1, 2 and 3 under
 * SectionInf.AspEachSectionNo, followed by optional terminal records.
 */
using System;
using System.Linq;
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using StbSeq.Model;

namespace StbSeq.Seq
{
    /// <summary>
    /// 単一桁のセクション定義作成クラス
    /// </summary>
    public class StbSeqCreateModelSectionGirderRC : StbSeqCreateModelAbst
    {
        /// <summary>
        /// 処理実行
        /// </summary>
        protected override bool onDo()
        {
            // This is never changed, so onDo always reports success. The helper results are not
            // checked.
            var bRes = true;

            // Only the BEAM and GIRDER kinds register a concrete material; any other kind
            // falls through with no material added.
            var modelSecBeamStb = StbModel as StbSecBeam_RC;
            //梁種別に応じたコンクリート材料設定
            if (modelSecBeamStb.BeamKind == AbstStbSecBeam.EnumKindBeam.BEAM)
            {//鉄筋コン立上り梁
                addConcreteMaterialModel(modelSecBeamStb.Floor, modelSecBeamStb.ConcreteStrength, Db005_AspModelMaterialConcrete.TypeMember.Beam);
            }
            else if (modelSecBeamStb.BeamKind == AbstStbSecBeam.EnumKindBeam.GIRDER)
            {//鉄筋コン梁
                addConcreteMaterialModel(modelSecBeamStb.Floor, modelSecBeamStb.ConcreteStrength, Db005_AspModelMaterialConcrete.TypeMember.Girder);
            }

            //コンクリート形状設定
            StbMngSecConcreteBeam eleSecConcrete = modelSecBeamStb.Concrete;
            // Haunch data wins when both shapes exist. When neither exists, all three concrete ids
            // stay 0.
            StbSecConcreteBeamHaunch eleSecConcreteHaunch = eleSecConcrete.BeamHaunch;
            StbSecConcreteBeamStraight eleStbSecConcreteStraight = eleSecConcrete.BeamStraight;
            var ModelNameIdConcreteCenter = 0;
            var ModelNameIdConcreteStart = 0;
            var ModelNameIdConcreteEnd = 0;

            if (eleSecConcreteHaunch != null)
            {
                // The haunch gives three separate shapes for center, start and end, with width and
                // depth truncated to int and Dx and Dy always 0.
                var m67_1 = new Db067_AspModelSectionGirderConcrete();
                m67_1.B = (int)eleSecConcreteHaunch.CenterWidth;
                m67_1.D = (int)eleSecConcreteHaunch.CenterDepth;
                m67_1.Dx = 0;
                m67_1.Dy = 0;
                // Each AddModel call returns the id that later goes into ConcreteNo of the
                // matching position record.
                ModelNameIdConcreteCenter = ModelMng.AddModel(m67_1);

                var m67_2 = new Db067_AspModelSectionGirderConcrete();
                m67_2.B = (int)eleSecConcreteHaunch.StartWidth;
                m67_2.D = (int)eleSecConcreteHaunch.StartDepth;
                m67_2.Dx = 0;
                m67_2.Dy = 0;
                ModelNameIdConcreteStart = ModelMng.AddModel(m67_2);

                var m67_3 = new Db067_AspModelSectionGirderConcrete();
                m67_3.B = (int)eleSecConcreteHaunch.EndWidth;
                m67_3.D = (int)eleSecConcreteHaunch.EndDepth;
                m67_3.Dx = 0;
                m67_3.Dy = 0;
                ModelNameIdConcreteEnd = ModelMng.AddModel(m67_3);
            }
            else if (eleStbSecConcreteStraight != null)
            {
                var m67 = new Db067_AspModelSectionGirderConcrete();
                m67.B = (int)eleStbSecConcreteStraight.Width;
                m67.D = (int)eleStbSecConcreteStraight.Depth;
                m67.Dx = 0;
                m67.Dy = 0;
                // A straight beam adds one shape, and all three positions refer to its id.
                ModelNameIdConcreteEnd = ModelNameIdConcreteStart = ModelNameIdConcreteCenter = ModelMng.AddModel(m67);
            }

            ///****中間点の鉄筋****

            //STBの鉄筋配置を取得
            var eleLstSecBarBeam = modelSecBeamStb.BarArrangement;
            StbSecBeam_Same_Section eleSecBarSame = null;
            StbLstBarBeam eleLstSecBarStartEnd = null;
            StbLstBarBeam eleLstSecBarStartCenterEnd = null;

            // The layout is chosen by the exact runtime type of the first entry, so a subclass of
            // these types matches none of them. A Same layout is accepted with one entry, while
            // the two start/end layouts need at least two. Otherwise all three stay null and every
            // bar id below stays 0.
            if (eleLstSecBarBeam.Count > 0)
            {
                if (eleLstSecBarBeam.First().GetType() == typeof(StbSecBeam_Same_Section))
                {
                    // The Same layout is read through the list's Same property rather than from
                    // the first entry.
                    eleSecBarSame = eleLstSecBarBeam.Same;
                }
                else if (eleLstSecBarBeam.Count > 1)
                {
                    // In the two-position layout the code uses entry 0 for start and entry 1 for
                    // end.
                    if (eleLstSecBarBeam.First().GetType() == typeof(StbSecBeam_Start_End_Section))
                    {
                        eleLstSecBarStartEnd = eleLstSecBarBeam;
                    }
                    else if (eleLstSecBarBeam.First().GetType() == typeof(StbSecBeam_Start_Center_End_Section))
                    {
                        // In the three-position layout the code uses entries 0, 1 and 2 for start,
                        // center and end.
                        eleLstSecBarStartCenterEnd = eleLstSecBarBeam;
                    }
                }
            }

            //Db062_AspModelSectionGirderのデフォルト：配筋一致設定
            int ModelNameIdBarMain1 = 0;
            // Each id stays 0 when its part has no bars, the chosen entry is unusable, or no
            // layout was found.
            int ModelNameIdBarMain2 = 0;
            int ModelNameIdBarMain3 = 0;
            int ModelNameIdBarStrip = 0;
            int ModelNameIdBarWeb = 0;
            int ModelNameIdBarSpace = 0;

            // For the center bars, the Same layout reuses its single arrangement, the two-position
            // layout uses entry 0 and the three-position layout uses entry 1.
            if (eleSecBarSame != null)
            {
                createBarSame(modelSecBeamStb, eleSecBarSame,
                    ref ModelNameIdBarMain1,
                    ref ModelNameIdBarMain2,
                    ref ModelNameIdBarMain3,
                    ref ModelNameIdBarStrip,
                    ref ModelNameIdBarWeb,
                    ref ModelNameIdBarSpace);
            }
            else if (eleLstSecBarStartEnd != null)
            {
                createBarStartEnd(modelSecBeamStb, eleLstSecBarStartEnd, 0,
                    ref ModelNameIdBarMain1,
                    ref ModelNameIdBarMain2,
                    ref ModelNameIdBarMain3,
                    ref ModelNameIdBarStrip,
                    ref ModelNameIdBarWeb,
                    ref ModelNameIdBarSpace);
            }
            else if (eleLstSecBarStartCenterEnd != null)
            {
                createBarStartEnd(modelSecBeamStb, eleLstSecBarStartCenterEnd, 1,
                    ref ModelNameIdBarMain1,
                    ref ModelNameIdBarMain2,
                    ref ModelNameIdBarMain3,
                    ref ModelNameIdBarStrip,
                    ref ModelNameIdBarWeb,
                    ref ModelNameIdBarSpace);
            }

            //配筋定義作成
            var m068 = new Db062_AspModelSectionGirder();
            // Condition 1 marks the center record. The start and end records below use 2 and 3 and
            // share this section number.
            m068.LayerNo = 0;
            m068.No = SectionInf.AspEachSectionNo;
            // CountEdge, SteelNo and EarthNo are written as 0 in all three position records.
            m068.Condition = 1;
            m068.CountEdge = 0;
            // This is the center shape id. For a straight beam it equals the start and end ids.
            m068.ConcreteNo = ModelNameIdConcreteCenter;
            m068.MainBarNoArray[0] = ModelNameIdBarMain1;
            m068.MainBarNoArray[1] = ModelNameIdBarMain2;
            m068.MainBarNoArray[2] = ModelNameIdBarMain3;
            m068.StpBarNo = ModelNameIdBarStrip;
            m068.WebBarNo = ModelNameIdBarWeb;
            m068.SpaceBarNo = ModelNameIdBarSpace;
            m068.SteelNo = 0;
            m068.EarthNo = 0;
            // The id returned by AddModel is not kept.
            ModelMng.AddModel(m068);

            ///*****始端の鉄筋****
            var ModelNameIdBarMain1_S = 0;
            var ModelNameIdBarMain2_S = 0;
            var ModelNameIdBarMain3_S = 0;
            var ModelNameIdBarStrip_S = 0;
            var ModelNameIdBarWeb_S = 0;
            var ModelNameIdBarSpace_S = 0;

            // The start bars use entry 0 in both list layouts, so in the two-position layout the
            // center and start records come from the same entry.
            if (eleSecBarSame != null)
            {
                createBarSame(modelSecBeamStb, eleSecBarSame,
                    ref ModelNameIdBarMain1_S,
                    ref ModelNameIdBarMain2_S,
                    ref ModelNameIdBarMain3_S,
                    ref ModelNameIdBarStrip_S,
                    ref ModelNameIdBarWeb_S,
                    ref ModelNameIdBarSpace_S);
            }
            else if (eleLstSecBarStartEnd != null)
            {
                createBarStartEnd(modelSecBeamStb, eleLstSecBarStartEnd, 0,
                    ref ModelNameIdBarMain1_S,
                    ref ModelNameIdBarMain2_S,
                    ref ModelNameIdBarMain3_S,
                    ref ModelNameIdBarStrip_S,
                    ref ModelNameIdBarWeb_S,
                    ref ModelNameIdBarSpace_S);
            }
            else if (eleLstSecBarStartCenterEnd != null)
            {
                // This is entry 0 of the three-position layout, the same index as the two-position
                // start.
                createBarStartEnd(modelSecBeamStb, eleLstSecBarStartCenterEnd, 0,
                    ref ModelNameIdBarMain1_S,
                    ref ModelNameIdBarMain2_S,
                    ref ModelNameIdBarMain3_S,
                    ref ModelNameIdBarStrip_S,
                    ref ModelNameIdBarWeb_S,
                    ref ModelNameIdBarSpace_S);
            }

            //配筋定義作成
            var m068_1 = new Db062_AspModelSectionGirder();
            // The start record has the same fields as the center record, with Condition 2 and the
            // start shape and bar ids.
            m068_1.LayerNo = 0;
            m068_1.No = SectionInf.AspEachSectionNo;
            m068_1.Condition = 2;
            m068_1.CountEdge = 0;
            m068_1.ConcreteNo = ModelNameIdConcreteStart;
            m068_1.MainBarNoArray[0] = ModelNameIdBarMain1_S;
            m068_1.MainBarNoArray[1] = ModelNameIdBarMain2_S;
            m068_1.MainBarNoArray[2] = ModelNameIdBarMain3_S;
            m068_1.StpBarNo = ModelNameIdBarStrip_S;
            m068_1.WebBarNo = ModelNameIdBarWeb_S;
            m068_1.SpaceBarNo = ModelNameIdBarSpace_S;
            m068_1.SteelNo = 0;
            m068_1.EarthNo = 0;
            ModelMng.AddModel(m068_1);


            ///*****終端の鉄筋****
            var ModelNameIdBarMain1_E = 0;
            var ModelNameIdBarMain2_E = 0;
            var ModelNameIdBarMain3_E = 0;
            var ModelNameIdBarStrip_E = 0;
            var ModelNameIdBarWeb_E = 0;
            var ModelNameIdBarSpace_E = 0;

            // createBarSame is called again rather than reusing the center ids, so each position
            // gets the ids returned by its own calls.
            if (eleSecBarSame != null)
            {
                createBarSame(modelSecBeamStb, eleSecBarSame, 
                    ref ModelNameIdBarMain1_E,
                    ref ModelNameIdBarMain2_E,
                    ref ModelNameIdBarMain3_E,
                    ref ModelNameIdBarStrip_E,
                    ref ModelNameIdBarWeb_E,
                    ref ModelNameIdBarSpace_E);
            }
            else if (eleLstSecBarStartEnd != null)
            {
                // End is entry 1 of the two-position layout.
                createBarStartEnd(modelSecBeamStb, eleLstSecBarStartEnd, 1,
                    ref ModelNameIdBarMain1_E,
                    ref ModelNameIdBarMain2_E,
                    ref ModelNameIdBarMain3_E,
                    ref ModelNameIdBarStrip_E,
                    ref ModelNameIdBarWeb_E,
                    ref ModelNameIdBarSpace_E);
            }
            else if (eleLstSecBarStartCenterEnd != null)
            {
                // This is entry 2, the last of the three-position layout.
                createBarStartEnd(modelSecBeamStb, eleLstSecBarStartCenterEnd, 2,
                    ref ModelNameIdBarMain1_E,
                    ref ModelNameIdBarMain2_E,
                    ref ModelNameIdBarMain3_E,
                    ref ModelNameIdBarStrip_E,
                    ref ModelNameIdBarWeb_E,
                    ref ModelNameIdBarSpace_E);
            }

            //配筋定義作成
            var m068_2 = new Db062_AspModelSectionGirder();
            // The end record uses Condition 3 with the end shape and bar ids.
            m068_2.LayerNo = 0;
            m068_2.No = SectionInf.AspEachSectionNo;
            m068_2.Condition = 3;
            m068_2.CountEdge = 0;
            m068_2.ConcreteNo = ModelNameIdConcreteEnd;
            m068_2.MainBarNoArray[0] = ModelNameIdBarMain1_E;
            m068_2.MainBarNoArray[1] = ModelNameIdBarMain2_E;
            m068_2.MainBarNoArray[2] = ModelNameIdBarMain3_E;
            m068_2.StpBarNo = ModelNameIdBarStrip_E;
            m068_2.WebBarNo = ModelNameIdBarWeb_E;
            m068_2.SpaceBarNo = ModelNameIdBarSpace_E;
            m068_2.SteelNo = 0;
            m068_2.EarthNo = 0;
            ModelMng.AddModel(m068_2);


            // This is null when SectionInf is not a StbInfSectionGirder, and then no terminal
            // records are written.
            var modelSecGirderStb = SectionInf as StbInfSectionGirder;

            //１本目の部材終端工情報作成
            StbInfTerminal eleInfTerminalFirst = null;
            if (modelSecGirderStb != null)
            {
                // Terminal 0 pairs with the start record (Condition 2) and terminal 1 with the end
                // record (Condition 3), so TerminalArray needs at least two slots.
                eleInfTerminalFirst = modelSecGirderStb.TerminalArray[0];
            }
            // A terminal record is only written when the shape differs from Null; its haunch
            // length is truncated to an int.
            if (eleInfTerminalFirst != null && eleInfTerminalFirst.ShapeType != StbInfTerminal.TypeShape.Null)
            {//終端工が通常でないとき
                var m66_1 = new Db066_AspModelSectionGirderConcrete();
                m66_1.LayerNo = 0;
                m66_1.No = SectionInf.AspEachSectionNo;
                m66_1.Condition = 2;
                m66_1.ShapeType = (int)eleInfTerminalFirst.ShapeType;
                m66_1.ShapeBaseType = 0;
                m66_1.ShapePosition = (int)eleInfTerminalFirst.HaunchLength;
                ModelMng.AddModel(m66_1);
            }

            //２本目の部材終端工情報作成
            StbInfTerminal eleInfTerminalSecond = null;
            if (modelSecGirderStb != null)
            {
                eleInfTerminalSecond = modelSecGirderStb.TerminalArray[1];
            }
            // This is the same test as for the first terminal. ShapeType is stored as its enum's
            // int value.
            if (eleInfTerminalSecond != null && eleInfTerminalSecond.ShapeType != StbInfTerminal.TypeShape.Null)
            {//終端工が通常でないとき
                var m66_1 = new Db066_AspModelSectionGirderConcrete();
                m66_1.LayerNo = 0;
                m66_1.No = SectionInf.AspEachSectionNo;
                m66_1.Condition = 3;
                m66_1.ShapeType = (int)eleInfTerminalSecond.ShapeType;
                m66_1.ShapeBaseType = 0;
                m66_1.ShapePosition = (int)eleInfTerminalSecond.HaunchLength;
                ModelMng.AddModel(m66_1);
            }

            return bRes;
        }

        /// <summary>
        /// 始端/終端とも配筋が同じ配筋リスト（Db068_AspModelSectionGirderBarMain）を作成
        /// </summary>
        /// <param name="modelSecBeamStb"></param>
        /// <param name="infBarBeamSameStb"></param>
        /// <param name="nIdBarMain1"></param>
        /// <param name="nIdBarMain2"></param>
        /// <param name="nIdBarMain3"></param>
        /// <param name="nIdBarStrip"></param>
        /// <param name="nIdBarWeb"></param>
        /// <param name="nIdBarSpace"></param>
        /// <returns></returns>
        private bool createBarSame(
            StbSecBeam_RC modelSecBeamStb, StbSecBeam_Same_Section infBarBeamSameStb,
            ref int nIdBarMain1,
            ref int nIdBarMain2,
            ref int nIdBarMain3,
            ref int nIdBarStrip,
            ref int nIdBarWeb,
            ref int nIdBarSpace)
        {
            // This always returns true, and callers ignore it. Results come back only through the
            // ref ids, which are left untouched for any part without bars.
            var bRes = true;

            //主筋の材料定義
            var nAryNoBarMaterialMain = addBarMaterialModelEx(modelSecBeamStb.MainBarDiameter, modelSecBeamStb.MainBarStrength, 1);
            //１段目
            if (infBarBeamSameStb.MainTop1stCount + infBarBeamSameStb.MainBottom1stCount > 0)
            {
                // The main material ids come from the single call above and are shared by all
                // three stages. A stage record is added only when its top plus bottom count is
                // positive.
                nIdBarMain1 = addMainBar(modelSecBeamStb,
                                        nAryNoBarMaterialMain,
                                        infBarBeamSameStb,
                                        BarStageType.FirstBar);
            }

            //２段目
            if (infBarBeamSameStb.MainTop2ndCount + infBarBeamSameStb.MainBottom2ndCount > 0)
            {
                nIdBarMain2 = addMainBar(modelSecBeamStb,
                                        nAryNoBarMaterialMain,
                                        infBarBeamSameStb,
                                        BarStageType.SecondBar);
            }

            //３段目
            if (infBarBeamSameStb.MainTop3rdCount + infBarBeamSameStb.MainBottom3rdCount > 0)
            {
                nIdBarMain3 = addMainBar(modelSecBeamStb,
                                        nAryNoBarMaterialMain,
                                        infBarBeamSameStb,
                                        BarStageType.ThirdBar);
            }

            //帯筋
            if (infBarBeamSameStb.StirrupCount > 0)
            {
                // The stirrup record holds the count, the material id, the pitch truncated to int
                // and direction 0.
                var model = new Db071_AspModelSectionGirderBarStp();
                model.Count = infBarBeamSameStb.StirrupCount;
                model.BarNo = addBarMaterialModel(modelSecBeamStb.StirrupBarDiameter, modelSecBeamStb.StirrupBarStrength, 1);
                model.Pitch = (int)infBarBeamSameStb.StirrupPitch;
                model.DirectionNo = 0;
                nIdBarStrip = ModelMng.AddModel(model);
            }

            //腹筋
            if (infBarBeamSameStb.WebCount > 0)
            {
                // The web record holds only the count and the material id.
                var model = new Db073_AspModelSectionGirderBarWeb();
                model.Count = infBarBeamSameStb.WebCount;
                model.BarNo = addBarMaterialModel(modelSecBeamStb.WebBarDiameter, modelSecBeamStb.WebBarStrength, 1);
                nIdBarWeb = ModelMng.AddModel(model);
            }

            //スペーサー
            if (infBarBeamSameStb.SpaceCount > 0)
            {
                // The spacer record stores the material id and the truncated pitch. SpaceCount
                // only decides whether the record exists.
                var model = new Db074_AspModelSectionGirderBarSpace();
                model.BarNo = addBarMaterialModel(modelSecBeamStb.SpacingBarDiameter, modelSecBeamStb.SpacingBarStrength, 1);
                model.Pitch = (int)infBarBeamSameStb.SpacePitch;
                nIdBarSpace = ModelMng.AddModel(model);
            }

            return bRes;
        }

        /// <summary>
        /// 始端/終端の配筋の違いを考慮したDb068_AspModelSectionGirderBarMainを作成
        /// </summary>
        /// <param name="modelSecBeamStb"></param>
        /// <param name="lstSecBarStartEndStb"></param>
        /// <param name="nCondition"></param>
        /// <param name="nIdBarMain1"></param>
        /// <param name="nIdBarMain2"></param>
        /// <param name="nIdBarMain3"></param>
        /// <param name="nIdBarStrip"></param>
        /// <param name="nIdBarWeb"></param>
        /// <param name="nIdBarSpace"></param>
        /// <returns></returns>
        private bool createBarStartEnd(
           StbSecBeam_RC modelSecBeamStb, StbLstBarBeam lstSecBarStartEndStb, int nCondition,
            ref int nIdBarMain1,
            ref int nIdBarMain2,
            ref int nIdBarMain3,
            ref int nIdBarStrip,
            ref int nIdBarWeb,
            ref int nIdBarSpace)
        {
            // Follows the same steps as createBarSame, but on the entry at index nCondition. It
            // always returns true.
            var bRes = true;

            // The main material is registered even when the entry below turns out to be unusable.
            var nAryNoBarMaterialMain = addBarMaterialModelEx(modelSecBeamStb.MainBarDiameter, modelSecBeamStb.MainBarStrength, 1);

            // The entry is cast with as. When it is not a StbSecBeam_Start_End_Section, nothing
            // more is added and the ref ids keep their values. nCondition must be a valid index
            // into the list.
            var infBarBeamStartEndStb = lstSecBarStartEndStb[nCondition] as StbSecBeam_Start_End_Section;

            if (infBarBeamStartEndStb != null)
            {
                //１段目
                if (infBarBeamStartEndStb.MainTop1stCount + infBarBeamStartEndStb.MainBottom1stCount > 0)
                {
                    nIdBarMain1 = addMainBar(modelSecBeamStb,
                                             nAryNoBarMaterialMain,
                                             infBarBeamStartEndStb,
                                             BarStageType.FirstBar);
                }

                //２段目
                if (infBarBeamStartEndStb.MainTop2ndCount + infBarBeamStartEndStb.MainBottom2ndCount > 0)
                {
                    nIdBarMain2 = addMainBar(modelSecBeamStb,
                                            nAryNoBarMaterialMain,
                                            infBarBeamStartEndStb,
                                            BarStageType.SecondBar);
                }
                //３段目
                if (infBarBeamStartEndStb.MainTop3rdCount + infBarBeamStartEndStb.MainBottom3rdCount > 0)
                {
                    nIdBarMain3 = addMainBar(modelSecBeamStb,
                                             nAryNoBarMaterialMain,
                                             infBarBeamStartEndStb,
                                             BarStageType.ThirdBar);
                }

                //帯筋
                if (infBarBeamStartEndStb.StirrupCount > 0)
                {
                    // The stirrup, web and spacer records are built exactly as in createBarSame.
                    var m071 = new Db071_AspModelSectionGirderBarStp();
                    m071.Count = infBarBeamStartEndStb.StirrupCount;
                    m071.BarNo = addBarMaterialModel(modelSecBeamStb.StirrupBarDiameter, modelSecBeamStb.StirrupBarStrength, 1);
                    m071.Pitch = (int)infBarBeamStartEndStb.StirrupPitch;
                    m071.DirectionNo = 0;
                    nIdBarStrip = ModelMng.AddModel(m071);
                }

                //腹筋
                if (infBarBeamStartEndStb.WebCount > 0)
                {
                    var m073 = new Db073_AspModelSectionGirderBarWeb();
                    m073.Count = infBarBeamStartEndStb.WebCount;
                    m073.BarNo = addBarMaterialModel(modelSecBeamStb.WebBarDiameter, modelSecBeamStb.WebBarStrength, 1);
                    nIdBarWeb = ModelMng.AddModel(m073);
                }

                //スペーサー
                if (infBarBeamStartEndStb.SpaceCount > 0)
                {
                    var m074 = new Db074_AspModelSectionGirderBarSpace();
                    m074.BarNo = addBarMaterialModel(modelSecBeamStb.SpacingBarDiameter, modelSecBeamStb.SpacingBarStrength, 1);
                    m074.Pitch = (int)infBarBeamStartEndStb.SpacePitch;
                    nIdBarSpace = ModelMng.AddModel(m074);
                }

            }

            return bRes;
        }

        /// <summary>
        /// Db068_AspModelSectionGirderBarMain作成
        /// </summary>
        /// <param name="modelStbSection"></param>
        /// <param name="nAryNoBarMaterial"></param>
        /// <param name="secBarSame"></param>
        /// <param name="typeBarStage"></param>
        /// <returns></returns>
        private int addMainBar(
            StbSecBeam_RC modelStbSection, int[] nAryNoBarMaterial,
            StbSecBeam_Same_Section secBarSame, BarStageType typeBarStage)
        {
            // Picks the top and bottom counts of the requested stage. A stage value outside the
            // three cases leaves both counts at 0.
            var nCountBarTop = 0;
            var nCountBarBottom = 0;
            //－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－
            //２層以上の主筋本数取得
            switch (typeBarStage)
            {
                case BarStageType.FirstBar:
                    nCountBarTop = secBarSame.MainTop1stCount;
                    nCountBarBottom = secBarSame.MainBottom1stCount;
                    break;
                case BarStageType.SecondBar:
                    nCountBarTop = secBarSame.MainTop2ndCount;
                    nCountBarBottom = secBarSame.MainBottom2ndCount;
                    break;
                case BarStageType.ThirdBar:
                    nCountBarTop = secBarSame.MainTop3rdCount;
                    nCountBarBottom = secBarSame.MainBottom3rdCount;
                    break;
            }

            //－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－
            //定義を追加
            var m068 = new Db068_AspModelSectionGirderBarMain();

            // With a second main material (index 1 non-zero), the count is split between the two
            // and the first takes the larger half, so 5 bars give 3 and 2 and 4 give 2 and 2.
            // Without one, all bars go to the first and the second count is 0.
            m068.UpBarArray[0] = (nAryNoBarMaterial[1] == 0) ? nCountBarTop : (int)Math.Round(nCountBarTop / 2d, MidpointRounding.AwayFromZero);//本数
            m068.UpBarArray[1] = (nAryNoBarMaterial[1] == 0) ? 0 : (int)Math.Floor(nCountBarTop / 2d);//本数
            // Indexes 0 and 1 hold the counts, and 2 and 3 hold the material ids for them.
            m068.UpBarArray[2] = nAryNoBarMaterial[0];
            m068.UpBarArray[3] = nAryNoBarMaterial[1]; //鉄筋
            // The position is the cover plus one bar interval per stage below the first, times 10
            // and truncated. A cover of 5 and an interval of 6 give 50, 110 and 170 for the three
            // stages.
            m068.UpBarArray[4] = (int)((modelStbSection.TopCoverDepth + modelStbSection.BarInterval * (int)typeBarStage) * 10d);//位置
            m068.UpBarArray[5] = 0;//バリエーション
            m068.UpBarArray[6] = 0; //使用区分
            m068.DownBarArray[0] = (nAryNoBarMaterial[1] == 0) ? nCountBarBottom : (int)Math.Round(nCountBarBottom / 2d, MidpointRounding.AwayFromZero);//本数
            m068.DownBarArray[1] = (nAryNoBarMaterial[1] == 0) ? 0 : (int)Math.Floor(nCountBarBottom / 2d);//本数
            m068.DownBarArray[2] = nAryNoBarMaterial[0];
            m068.DownBarArray[3] = nAryNoBarMaterial[1]; //鉄筋
            // The bottom position uses BottomCoverDepth with the same stage offset.
            m068.DownBarArray[4] = (int)((modelStbSection.BottomCoverDepth + modelStbSection.BarInterval * (int)typeBarStage) * 10d);//位置
            m068.DownBarArray[5] = 0;//バリエーション
            m068.DownBarArray[6] = 0;//使用区分

            // Returns the id of the added record, which the caller stores as that stage's main bar
            // id.
            return ModelMng.AddModel(m068);
        }

        /// <summary>
        /// Db068_AspModelSectionGirderBarMain作成
        /// </summary>
        /// <param name="modelStbSection"></param>
        /// <param name="nAryNoBarMaterial"></param>
        /// <param name="secBarStartEnd"></param>
        /// <param name="typeBarStage"></param>
        /// <returns></returns>
        private int addMainBar(
           StbSecBeam_RC modelStbSection, int[] nAryNoBarMaterial,
           StbSecBeam_Start_End_Section secBarStartEnd, BarStageType typeBarStage)
        {
            // Performs the same computation as the overload above but takes a
            // StbSecBeam_Start_End_Section. Overload resolution on the static type of the third
            // argument sends createBarStartEnd calls here.
            var nCountBarTop = 0;
            var nCountBarBottom = 0;
            //－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－
            //２層以上の主筋本数取得
            switch (typeBarStage)
            {
                case BarStageType.FirstBar:
                    nCountBarTop = secBarStartEnd.MainTop1stCount;
                    nCountBarBottom = secBarStartEnd.MainBottom1stCount;
                    break;
                case BarStageType.SecondBar:
                    nCountBarTop = secBarStartEnd.MainTop2ndCount;
                    nCountBarBottom = secBarStartEnd.MainBottom2ndCount;
                    break;
                case BarStageType.ThirdBar:
                    nCountBarTop = secBarStartEnd.MainTop3rdCount;
                    nCountBarBottom = secBarStartEnd.MainBottom3rdCount;
                    break;
            }

            //－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－
            //定義を追加
            var m068 = new Db068_AspModelSectionGirderBarMain();

            // The split is the same as above, so 7 bars with two materials give 4 and 3.
            m068.UpBarArray[0] = (nAryNoBarMaterial[1] == 0) ? nCountBarTop : (int)Math.Round(nCountBarTop / 2d, MidpointRounding.AwayFromZero);//本数
            m068.UpBarArray[1] = (nAryNoBarMaterial[1] == 0) ? 0 : (int)Math.Floor(nCountBarTop / 2d);//副本数
            m068.UpBarArray[2] = nAryNoBarMaterial[0];
            m068.UpBarArray[3] = nAryNoBarMaterial[1]; //鉄筋
            // The position rule is the same as above: cover plus interval times the stage index,
            // times 10.
            m068.UpBarArray[4] = (int)((modelStbSection.TopCoverDepth + modelStbSection.BarInterval * (int)typeBarStage) * 10d);//位置
            m068.UpBarArray[5] = 0;//バリエーション
            m068.UpBarArray[6] = 0;//使用区分
            m068.DownBarArray[0] = (nAryNoBarMaterial[1] == 0) ? nCountBarBottom : (int)Math.Round(nCountBarBottom / 2d, MidpointRounding.AwayFromZero);//本数
            m068.DownBarArray[1] = (nAryNoBarMaterial[1] == 0) ? 0 : (int)Math.Floor(nCountBarBottom / 2d);//副本数
            m068.DownBarArray[2] = nAryNoBarMaterial[0];
            m068.DownBarArray[3] = nAryNoBarMaterial[1]; //鉄筋
            m068.DownBarArray[4] = (int)((modelStbSection.BottomCoverDepth + modelStbSection.BarInterval * (int)typeBarStage) * 10d);//位置
            m068.DownBarArray[5] = 0;//バリエーション
            m068.DownBarArray[6] = 0;//使用区分

            // Returns the new record's id for the caller's ref variable.
            return ModelMng.AddModel(m068);
        }

        #region Enum

        /// <summary>
        /// 配筋段数種別
        /// </summary>
        private enum BarStageType
        {
            /// <summary>
            /// １段目
            /// </summary>
            FirstBar = 0,
            /// <summary>
            /// ２段目
            /// </summary>
            SecondBar = 1,
            /// <summary>
            /// ３段目
            /// </summary>
            ThirdBar = 2,
        }

        #endregion
    }
}
