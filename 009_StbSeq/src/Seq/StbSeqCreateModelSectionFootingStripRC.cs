/*
 * Turns one strip-footing section of the ST-Bridge model into Asp model records and registers each
 * record through ModelMng.AddModel. onDo runs the steps in a fixed order: concrete materials, beam
 * concrete sections, beam bar sets, the girder section, the haunch terminals and then the footing
 * bar, concrete and section records. Each later record stores numbers returned by earlier AddModel
 * calls, kept in local variables, so the order of the steps matters. createBarSame and
 * createBarStartEnd both build bar sets through the two addMainBar overloads and return their
 * numbers through ref parameters. setBarData and setConcreteData fill arrays owned by the caller.
 * The public property infTerminalStartStb is written as a side effect of onDo.
 */
using System;
using System.Linq;

using StbDataBase.NSXml.NSST_BRIDGE.NSStbCommon;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

using AspDataBase.Model;

using StbSeq.Model;

namespace StbSeq.Seq
{
    /// <summary>
    /// RCストリップフーチング断面作成シーケンスクラス
    /// </summary>
    public class StbSeqCreateModelSectionFootingStripRC : StbSeqCreateModelAbst
    {
        /// <summary>開始側のTerminal情報のゲッター・セッター</summary>
        public StbInfTerminal infTerminalStartStb { get; set; }

        /// <summary>
        /// StbデータからAspデータ作成の仮想メソッド
        /// </summary>
        /// <returns>判定</returns>
        protected override bool onDo()
        {
            // bSts is never changed below, so onDo returns true on every path, including when
            // nothing was registered.
            bool bSts = true;

            // Every step below depends on this cast; for any other kind of SectionInf the method
            // registers nothing and still returns true.
            StbInfSectionFndStrip modelStbSectionStripFnd = SectionInf as StbInfSectionFndStrip;
            if (modelStbSectionStripFnd != null)
            {
                // The beam part of the strip footing is read as an RC beam section, and every beam
                // material, concrete and bar record below is taken from it.
                StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecBeam_RC modelStbSection = modelStbSectionStripFnd.SectionModel as StbSecBeam_RC;
                
                //----------
                // コンクリート材料登録
                //----------

                // 梁のコンクリート
                if (modelStbSection.BeamKind == StbSecBeam_RC.EnumKindBeam.GIRDER)
                {
                    // Only GIRDER and BEAM kinds register a beam concrete material; a beam of any
                    // other kind gets none, while the footing concrete further down is still
                    // registered.
                    this.addConcreteMaterialModel(modelStbSection.Floor, modelStbSection.ConcreteStrength, 
                                                    AspDataBase.Model.AspModelAbst.TypeMember.Girder);
                }
                else if (modelStbSection.BeamKind == StbSecBeam_RC.EnumKindBeam.BEAM)
                {
                    this.addConcreteMaterialModel(modelStbSection.Floor, modelStbSection.ConcreteStrength, 
                                                    AspDataBase.Model.AspModelAbst.TypeMember.Beam);
                }
                
                // 鉄筋コンクリートストリップのコンクリート
                int nIdSectionFndStrip = modelStbSectionStripFnd.StbStripFndSectionId;

                // Finds the first RC foundation section whose Id equals the strip's foundation
                // section id. When nothing matches, the result is null, and both the footing
                // concrete material and all footing records are skipped.
                StbSecFoundation_RC ModelFndStripSection
                    = ModelMng.StBridgeMngModel.Root_StbModel.SectionMngModel.RcFoundationSecModelList.Find
                    (
                        inf =>
                        {
                            // The predicate is equivalent to returning inf.Id ==
                            // nIdSectionFndStrip.
                            bool bKind = false;
                            if (inf.Id == nIdSectionFndStrip)
                            {
                                bKind = true;
                            }

                            return bKind;
                        }
                    );

                // A found foundation section is enough to register its concrete material, even
                // when its shape is not Continuous and no footing records follow.
                if (ModelFndStripSection != null)
                {
                    // The footing concrete is registered with a null floor, unlike the beam
                    // concrete above, which passes the beam's Floor.
                    this.addConcreteMaterialModel(null, ModelFndStripSection.ConcreteStrength, AspDataBase.Model.AspModelAbst.TypeMember.StripFnd);
                }

                //----------
                // コンクリート断面登録
                //----------

                // 梁断面
                StbMngSecConcreteBeam modelBeamMngConcrete = modelStbSection.Concrete;
                // A haunch takes precedence over a straight shape. When both are null, no concrete
                // section record is added and both numbers below stay 0 in every record that uses
                // them.
                StbSecConcreteBeamHaunch modelBeamConcreteHaunch = modelBeamMngConcrete.BeamHaunch;
                StbSecConcreteBeamStraight modelBeamConcreteStraight = modelBeamMngConcrete.BeamStraight;
                // Start receives the number of the centre dimensions and becomes GirderConcreteNo
                // of the footing section; End receives the number of the start dimensions and
                // becomes ConcreteNo of the girder section record.
                int nIdModelBeamConcreteStart = 0;
                int nIdModelBeamConcreteEnd = 0;

                if (modelBeamConcreteHaunch != null)
                {
                    // Dimensions are truncated toward zero by the int casts, so a width of 450.7
                    // is stored as 450, and the offsets Dx and Dy are fixed at 0.
                    AspDataBase.Model.Db067_AspModelSectionGirderConcrete aspModelSectionBeamConcreteCenter = new AspDataBase.Model.Db067_AspModelSectionGirderConcrete();
                    aspModelSectionBeamConcreteCenter.B = (int)modelBeamConcreteHaunch.CenterWidth;
                    aspModelSectionBeamConcreteCenter.D = (int)modelBeamConcreteHaunch.CenterDepth;
                    aspModelSectionBeamConcreteCenter.Dx = 0;
                    aspModelSectionBeamConcreteCenter.Dy = 0;
                    // The centre record is added first, and its number is kept as the start id
                    // used by the footing section.
                    nIdModelBeamConcreteStart = ModelMng.AddModel(aspModelSectionBeamConcreteCenter);

                    AspDataBase.Model.Db067_AspModelSectionGirderConcrete aspModelSectionBeamConcreteBaseStart = new AspDataBase.Model.Db067_AspModelSectionGirderConcrete();
                    aspModelSectionBeamConcreteBaseStart.B = (int)modelBeamConcreteHaunch.StartWidth;
                    aspModelSectionBeamConcreteBaseStart.D = (int)modelBeamConcreteHaunch.StartDepth;
                    aspModelSectionBeamConcreteBaseStart.Dx = 0;
                    aspModelSectionBeamConcreteBaseStart.Dy = 0;
                    // The record built from the start-end dimensions supplies the id stored as
                    // nIdModelBeamConcreteEnd.
                    nIdModelBeamConcreteEnd = ModelMng.AddModel(aspModelSectionBeamConcreteBaseStart);

                    AspDataBase.Model.Db067_AspModelSectionGirderConcrete aspModelSectionBeamConcreteBaseEnd = new AspDataBase.Model.Db067_AspModelSectionGirderConcrete();
                    aspModelSectionBeamConcreteBaseEnd.B = (int)modelBeamConcreteHaunch.EndWidth;
                    aspModelSectionBeamConcreteBaseEnd.D = (int)modelBeamConcreteHaunch.EndDepth;
                    aspModelSectionBeamConcreteBaseEnd.Dx = 0;
                    aspModelSectionBeamConcreteBaseEnd.Dy = 0;
                    // The end-dimension record is registered, but its number is not kept, so no
                    // record built in this method refers to it.
                    ModelMng.AddModel(aspModelSectionBeamConcreteBaseEnd);
                }
                else if (modelBeamConcreteStraight != null)
                {
                    // A straight beam gets a single record, used by both the strip and the beam
                    // section.
                    AspDataBase.Model.Db067_AspModelSectionGirderConcrete aspModelSectionBeamConcreteCenter = new AspDataBase.Model.Db067_AspModelSectionGirderConcrete();
                    // The straight shape has a single width and depth, truncated by the casts in
                    // the same way as the haunch values.
                    aspModelSectionBeamConcreteCenter.B = (int)modelBeamConcreteStraight.Width;
                    aspModelSectionBeamConcreteCenter.D = (int)modelBeamConcreteStraight.Depth;
                    aspModelSectionBeamConcreteCenter.Dx = 0;
                    aspModelSectionBeamConcreteCenter.Dy = 0;
                    // The chained assignment gives both ids the same number, so the girder section
                    // and the footing section point at this one record.
                    nIdModelBeamConcreteEnd = nIdModelBeamConcreteStart = ModelMng.AddModel(aspModelSectionBeamConcreteCenter);
                }
                
                //----------
                // 鉄筋断面登録
                //----------

                // 同一断面の場合
                // 開始部から終端部で配筋パターンが変化する場合
                StbLstBarBeam modelBeamBarArrangement = modelStbSection.BarArrangement;
                // After the type checks below, at most one of these three references is set. When
                // none is set, every bar id stays 0.
                StbSecBeam_Same_Section barSecBeanSame = null;
                StbLstBarBeam barSecStartEnd = null;
                StbLstBarBeam barSecEndStart = null;

                // The comparison is on the exact type of the first entry, so a subclass of these
                // types matches no branch and leaves all three null.
                if (modelBeamBarArrangement.Count > 0 && modelBeamBarArrangement.First().GetType() == typeof(StbSecBeam_Same_Section))
                {
                    // For the same-section case, the arrangement is read through the list's Same
                    // property rather than through the first entry that was type-tested.
                    barSecBeanSame = modelBeamBarArrangement.Same;
                }
                else if (modelBeamBarArrangement.GetType() == typeof(StbSecBeam_Start_Center_End_Section))
                {
                    // This branch tests the type of the list object itself, not the type of its
                    // first entry.
                    barSecStartEnd = modelBeamBarArrangement;
                }
                else if (modelBeamBarArrangement.GetType() == typeof(StbSecBeam_Start_Center_End_Section))
                {
                    barSecEndStart = modelBeamBarArrangement;
                }
                
                // 開始部
                int nIdBarMainTopStart1 = 0;
                // The ids start at 0, and the bar builders overwrite an id only when the matching
                // count is above zero, so a missing bar kind leaves 0 in the records.
                int nIdBarMainTopStart2 = 0;
                int nIdBarMainTopStart3 = 0;
                int nIdBarStripStart = 0;
                int nIdBarWebStart = 0;
                int nIdBarSpaceStart = 0;

                if (barSecBeanSame != null)
                {
                    // Each createBarSame call adds new records through AddModel. The start, end
                    // and construction sets therefore get separate numbers even though they are
                    // built from the same data.
                    this.createBarSame(modelStbSection, barSecBeanSame, 
                                        ref nIdBarMainTopStart1, ref nIdBarMainTopStart2, ref nIdBarMainTopStart3,
                                        ref nIdBarStripStart, ref nIdBarWebStart, ref nIdBarSpaceStart);
                }
                else if(barSecStartEnd != null)
                {
                    // Index 0 selects the start entry of the arrangement list.
                    this.createBarStartEnd(modelStbSection, barSecStartEnd, 0,
                                            ref nIdBarMainTopStart1, ref nIdBarMainTopStart2, ref nIdBarMainTopStart3, 
                                            ref nIdBarStripStart, ref nIdBarWebStart, ref nIdBarSpaceStart);
                }
                else if (barSecEndStart != null)
                {
                    this.createBarStartEnd(modelStbSection, barSecEndStart, 1,
                                            ref nIdBarMainTopStart1, ref nIdBarMainTopStart2, ref nIdBarMainTopStart3,
                                            ref nIdBarStripStart, ref nIdBarWebStart, ref nIdBarSpaceStart);
                }

                // 終端部
                int nIdBarMainTopEnd1 = 0;
                // End-side ids follow the same zero-default rule as the start-side ids.
                int nIdBarMainTopEnd2 = 0;
                int nIdBarMainTopEnd3 = 0;
                int nIdBarStripEnd = 0;
                int nIdBarWebEnd = 0;
                int nIdBarSpaceEnd = 0;

                if (barSecBeanSame != null)
                {
                    this.createBarSame(modelStbSection, barSecBeanSame,
                                        ref nIdBarMainTopEnd1, ref nIdBarMainTopEnd2, ref nIdBarMainTopEnd3, 
                                        ref nIdBarStripEnd, ref nIdBarWebEnd, ref nIdBarSpaceEnd);
                }
                else if(barSecStartEnd != null)
                {
                    // Index 1 selects the end entry of the arrangement list.
                    this.createBarStartEnd(modelStbSection, barSecStartEnd, 1,
                                            ref nIdBarMainTopEnd1, ref nIdBarMainTopEnd2, ref nIdBarMainTopEnd3,
                                            ref nIdBarStripEnd, ref nIdBarWebEnd, ref nIdBarSpaceEnd);
                }
                else if (barSecEndStart != null)
                {
                    this.createBarStartEnd(modelStbSection, barSecEndStart, 0,
                                            ref nIdBarMainTopEnd1, ref nIdBarMainTopEnd2, ref nIdBarMainTopEnd3, 
                                            ref nIdBarStripEnd, ref nIdBarWebEnd, ref nIdBarSpaceEnd);
                }

                //----------
                // 梁断面情報
                //----------
                var aspAbstModelSectionBeam = new AspDataBase.Model.Db062_AspModelSectionGirder();

                // The girder section record draws on the end-side set only: ConcreteNo comes from
                // nIdModelBeamConcreteEnd and every bar number from the End ids. The start-side
                // ids built above are not stored here.
                aspAbstModelSectionBeam.LayerNo = SectionInf.LayerNo;
                // 全体No
                aspAbstModelSectionBeam.No = SectionInf.AspEachSectionNo;
                // 条件(2:梁左端)
                aspAbstModelSectionBeam.Condition = 2;
                // 付帯面数
                aspAbstModelSectionBeam.CountEdge = 0;
                // 断面No
                aspAbstModelSectionBeam.ConcreteNo = nIdModelBeamConcreteEnd;
                // 主鉄筋No
                aspAbstModelSectionBeam.MainBarNoArray[0] = nIdBarMainTopEnd1;
                // Slots 0 to 2 hold main-bar stages 1 to 3. A stage with no top or bottom bars
                // keeps 0.
                aspAbstModelSectionBeam.MainBarNoArray[1] = nIdBarMainTopEnd2;
                aspAbstModelSectionBeam.MainBarNoArray[2] = nIdBarMainTopEnd3;
                // せん断鉄筋No
                aspAbstModelSectionBeam.StpBarNo = nIdBarStripEnd;
                // 腹鉄筋No
                aspAbstModelSectionBeam.WebBarNo = nIdBarWebEnd;
                // 間隔保持鉄筋No
                aspAbstModelSectionBeam.SpaceBarNo = nIdBarSpaceEnd;

                // 鉄骨No
                aspAbstModelSectionBeam.SteelNo = 0;

                // このサイズはダミー
                aspAbstModelSectionBeam.EarthNo = 0;

                // The number returned for the girder section is not kept. The footing section
                // further down carries the same AspEachSectionNo in its No instead.
                ModelMng.AddModel(aspAbstModelSectionBeam);

                //----------
                // 梁施工時断面情報
                //----------
                // 開始部
                int nIdBarMainStpStart1 = 0;
                // This third bar set is the one referenced by the footing section record, as its
                // girder main, stirrup, web and spacing numbers.
                int nIdBarMainStpStart2 = 0;
                int nIdBarMainStpStart3 = 0;
                int nIdBarStpStpStart = 0;
                int nIdBarStpWebStart = 0;
                int nIdBarStpSpaceStart = 0;

                if (barSecBeanSame != null)
                {
                    this.createBarSame(modelStbSection, barSecBeanSame,
                                        ref nIdBarMainStpStart1, ref nIdBarMainStpStart2, ref nIdBarMainStpStart3,
                                        ref nIdBarStpStpStart, ref nIdBarStpWebStart, ref nIdBarStpSpaceStart);
                }
                else if (barSecStartEnd != null)
                {
                    // Index 2 selects the third entry of the list. If that entry is not a
                    // StbSecBeam_Start_End_Section, createBarStartEnd leaves every id at 0.
                    this.createBarStartEnd(modelStbSection, barSecStartEnd, 2,
                                            ref nIdBarMainStpStart1, ref nIdBarMainStpStart2, ref nIdBarMainStpStart3,
                                            ref nIdBarStpStpStart, ref nIdBarStpWebStart, ref nIdBarStpSpaceStart);
                }
                else if (barSecEndStart != null)
                {
                    this.createBarStartEnd(modelStbSection, barSecEndStart, 2,
                                            ref nIdBarMainStpStart1, ref nIdBarMainStpStart2, ref nIdBarMainStpStart3, 
                                            ref nIdBarStpStpStart, ref nIdBarStpWebStart, ref nIdBarStpSpaceStart);
                }

                // When SectionInf is not a StbInfSectionGirder, both terminals stay null and no
                // terminal records are added.
                StbInfSectionGirder modelStbVarSection = this.SectionInf as StbInfSectionGirder;
                //始部Terminal
                StbInfTerminal modelTerminalStart = null;
                if (modelStbVarSection != null)
                {
                    // The public property is set only here. When the cast fails, it keeps whatever
                    // value it held before onDo ran.
                    infTerminalStartStb = modelStbVarSection.TerminalArray[0];
                    modelTerminalStart = infTerminalStartStb;
                }

                // A terminal of shape Null gets no record. Condition 2 marks the left end.
                if (modelTerminalStart != null && modelTerminalStart.ShapeType != StbInfTerminal.TypeShape.Null)
                {
                    // One terminal record is added per end. Each is keyed by the same LayerNo and
                    // AspEachSectionNo as the girder section and is told apart by its Condition.
                    var aspAbstModelval = new AspDataBase.Model.Db066_AspModelSectionGirderConcrete();
                    aspAbstModelval.LayerNo = SectionInf.LayerNo;
                    // 部材No
                    aspAbstModelval.No = SectionInf.AspEachSectionNo;
                    // 条件(2:梁左端)
                    aspAbstModelval.Condition = 2;
                    // 勾配タイプ
                    aspAbstModelval.ShapeType = (int)modelTerminalStart.ShapeType;
                    // 基準線
                    aspAbstModelval.ShapeBaseType = 0;
                    // 勾配長さ
                    aspAbstModelval.ShapePosition = (int)modelTerminalStart.HaunchLength;

                    // The enum value is stored as its integer, and HaunchLength is truncated
                    // toward zero by the int cast.
                    ModelMng.AddModel(aspAbstModelval);
                }

                //終端Terminal
                StbInfTerminal modelTerminalEnd = null;
                if (modelStbVarSection != null)
                {
                    // TerminalArray is read by position: entry 0 is the start terminal and entry 1
                    // is the end terminal.
                    modelTerminalEnd = modelStbVarSection.TerminalArray[1];
                }

                // The end terminal follows the same rule: a terminal of shape Null gets no record.
                if (modelTerminalEnd != null && modelTerminalEnd.ShapeType != StbInfTerminal.TypeShape.Null)
                {
                    // This record differs from the start-terminal record only in its Condition and
                    // the terminal it reads.
                    var aspAbstModelval = new AspDataBase.Model.Db066_AspModelSectionGirderConcrete();
                    aspAbstModelval.LayerNo = SectionInf.LayerNo;
                    // 部材No
                    aspAbstModelval.No = SectionInf.AspEachSectionNo;
                    // 条件(3:梁右端)
                    aspAbstModelval.Condition = 3;
                    // 勾配タイプ
                    aspAbstModelval.ShapeType = (int)modelTerminalEnd.ShapeType;
                    // 基準線
                    aspAbstModelval.ShapeBaseType = 0;
                    // 勾配長さ
                    aspAbstModelval.ShapePosition = (int)modelTerminalEnd.HaunchLength;

                    // The number returned is not kept; the terminal records are tied to the
                    // section only through LayerNo, No and Condition.
                    ModelMng.AddModel(aspAbstModelval);
                }

                // The footing records are produced only for a found section of the Continuous concrete shape.
                if (ModelFndStripSection != null && ModelFndStripSection.Concrete.Continuous != null)
                {
                    //----------
                    // 杭基礎断面鉄筋情報
                    //----------
                    AspDataBase.Model.Db098_AspModelSectionFoundationStripBar aspAbstModelSecFoundStripBar = new AspDataBase.Model.Db098_AspModelSectionFoundationStripBar();

                    //----------
                    // RC杭基礎断面コンクリート情報
                    //----------
                    AspDataBase.Model.Db097_AspModelSectionFoundationStripConcrete aspAbstModelSecFoundStripConc = new AspDataBase.Model.Db097_AspModelSectionFoundationStripConcrete();

                    //----------
                    // 杭基礎断面情報
                    //----------
                    AspDataBase.Model.Db096_AspModelSectionFoundationStrip aspAbstModelSecFoundStrip = new AspDataBase.Model.Db096_AspModelSectionFoundationStrip();

                    // nSizeConcrete holds the base and tip thickness, and nSizeBar holds the two
                    // widths. Both start at 0, and any entry setConcreteData does not set stays 0.
                    // For a Continuous shape only nSizeBar[1] is set, so nSizeBar[0] stays 0.
                    int[] nSizeConcrete = new int[2];
                    int[] nSizeBar = new int[2];

                    // 杭基礎断面データ
                    this.setConcreteData(ModelFndStripSection.Concrete, nSizeConcrete, nSizeBar);

                    //----------
                    // 鉄筋鉄筋情報
                    //----------
                    
                    // ストリップフーチング鉄筋配置情報リスト
                    StbInfBarFndContinuous[] aryBar = new StbInfBarFndContinuous[5];
                    // The slots are filled as 0 main bottom, 1 main top, 2 transverse top, 3 transverse
                    // bottom and 4 horizontal (X/Y for a rectangle).
                    // The reads below assume every slot is filled.
                    StbLstBarFnd lstBarFnd = ModelFndStripSection.BarArrangement;

                    // setBarData fills aryBar by position. When two entries share a position, the
                    // later entry overwrites the earlier one in its slot.
                    this.setBarData(lstBarFnd, aryBar);

                    // 主鉄筋径
                    var aryReturnInt = this.addBarMaterialModelEx(aryBar[1].BarD, aryBar[1].BarStrength, 1);

                    // addBarMaterialModelEx returns two material numbers for the main bar, and
                    // both are copied into diameter slots 0 and 1. The other bar kinds use
                    // addBarMaterialModel, which returns a single number.
                    aspAbstModelSecFoundStripBar.BarDiameterNoArray[0] = aryReturnInt[0];
                    aspAbstModelSecFoundStripBar.BarDiameterNoArray[1] = aryReturnInt[1];

                    // 配力筋径
                    aspAbstModelSecFoundStripBar.BarDiameterNoArray[2] =
                        this.addBarMaterialModel(aryBar[0].BarD, aryBar[0].BarStrength, 1);

                    // 主鉄間隔
                    aspAbstModelSecFoundStripBar.BarPitchArray[0] = (int)aryBar[1].BarPitch;
                    // Pitch slot 1 is fixed at 0, while slots 0 and 2 take the main-top and
                    // main-bottom pitches, truncated by the int casts.
                    aspAbstModelSecFoundStripBar.BarPitchArray[1] = 0;
                    // 配力筋間隔
                    aspAbstModelSecFoundStripBar.BarPitchArray[2] = (int)aryBar[0].BarPitch;

                    
                    // 横主鉄筋径
                    aspAbstModelSecFoundStripBar.TransbersBarDiameterNoArray[0]
                        = this.addBarMaterialModel(aryBar[3].BarD, aryBar[3].BarStrength, 1);
                    // The horizontal bar (slot 4) fills the second transverse slot, and the
                    // transverse bottom bar (slot 3) fills the first.
                    aspAbstModelSecFoundStripBar.TransbersBarDiameterNoArray[1]
                        = this.addBarMaterialModel(aryBar[4].BarD, aryBar[4].BarStrength, 1);

                    // 補強筋径
                    aspAbstModelSecFoundStripBar.TransbersBarDiameterNoArray[2]
                        = this.addBarMaterialModel(aryBar[2].BarD, aryBar[2].BarStrength, 1);

                    // 横主鉄筋本数
                    aspAbstModelSecFoundStripBar.TransbersBarCountArray[0] = aryBar[3].Count;
                    // The counts follow the same slot order as the diameters: transverse bottom,
                    // horizontal, then transverse top as the reinforcing bar.
                    aspAbstModelSecFoundStripBar.TransbersBarCountArray[1] = aryBar[4].Count;

                    // 補強筋本数
                    aspAbstModelSecFoundStripBar.TransbersBarCountArray[2] = aryBar[2].Count;

                    // 杭基礎断面データ
                    // 杭本数
                    aspAbstModelSecFoundStripConc.PileCount = 0;

                    // 杭番号
                    aspAbstModelSecFoundStripConc.PileNo = 0;

                    // 杭間隔寸法
                    aspAbstModelSecFoundStripConc.PilePitch = 0;

                    // 杭余長
                    aspAbstModelSecFoundStripConc.TipBlank = 0;

                    // 杭頭厚
                    aspAbstModelSecFoundStripConc.BaseThick = nSizeConcrete[0];

                    // 杭先端厚
                    aspAbstModelSecFoundStripConc.TipThick = nSizeConcrete[1];

                    // 杭断面幅
                    aspAbstModelSecFoundStripConc.Width = nSizeBar[1];

                    // 杭埋込寸法
                    aspAbstModelSecFoundStripConc.Depth = (int)modelStbSectionStripFnd.EmbeddedLength;

                    // 杭基礎断面情報
                    // 部材番号
                    aspAbstModelSecFoundStrip.No = aspAbstModelSecFoundStrip.SectionNo = modelStbSectionStripFnd.AspEachSectionNo;
                    // オフセット
                    aspAbstModelSecFoundStrip.Offset = (int)modelStbSectionStripFnd.Offset;
                    // 杭番号
                    aspAbstModelSecFoundStrip.ConcreteNo = ModelMng.AddModel(aspAbstModelSecFoundStripConc);
                    // 杭基礎断面鉄筋情報番号
                    aspAbstModelSecFoundStrip.BarNo = aspAbstModelSecFoundStripBar.SectionNo = ModelMng.AddModel(aspAbstModelSecFoundStripBar);
                    // 地盤番号
                    aspAbstModelSecFoundStrip.EarthNo = 0;
                    // 梁断面番号
                    aspAbstModelSecFoundStrip.GirderConcreteNo = nIdModelBeamConcreteStart;
                    // 梁主鉄筋番号配列
                    aspAbstModelSecFoundStrip.GirderMainBarNoArray[0] = nIdBarMainStpStart1;
                    // The girder numbers come from the construction set built with index 2, and
                    // GirderConcreteNo above comes from the centre concrete record. This record
                    // therefore ties the footing to a bar set different from the one used by the
                    // girder section.
                    aspAbstModelSecFoundStrip.GirderMainBarNoArray[1] = nIdBarMainStpStart2;
                    aspAbstModelSecFoundStrip.GirderMainBarNoArray[2] = nIdBarMainStpStart3;
                    // 梁スタラップ番号
                    aspAbstModelSecFoundStrip.STPNo = nIdBarStpStpStart;
                    // 梁腹筋番号
                    aspAbstModelSecFoundStrip.WebBarNo = nIdBarStpWebStart;
                    // 梁間隔保持筋番号
                    aspAbstModelSecFoundStrip.SpaceBarNo = nIdBarStpSpaceStart;

                    // The section record is added last. The concrete and bar records it points to
                    // were registered inline while ConcreteNo and BarNo were assigned, so their
                    // numbers exist before this record is stored.
                    ModelMng.AddModel(aspAbstModelSecFoundStrip);
                }
            }

            // The same value is returned whether or not the footing records were produced.
            return bSts;
        }

        /// <summary>
        /// ストリップフーチング鉄筋配置情報の配列をセットするメソッド
        /// </summary>
        /// <param name="lstBarFnd">ストリップフーチング鉄筋配置情報リスト</param>
        /// <param name="aryBar"></param>
        private void setBarData(StbLstBarFnd lstBarFnd, AbstStbInfBarFnd[] aryBar)
        {
            // The element type of the whole list is chosen from its first entry. Each foreach
            // casts every element to that type, so the list must be non-empty and hold only one
            // bar type.
            if (lstBarFnd.First().GetType() == typeof(StbInfBarFndRect))
            {
                // An entry whose Position matches none of the branches is ignored, and its slot
                // keeps any value set earlier.
                foreach (StbInfBarFndRect inf in lstBarFnd)
                {
                    // The bottom bar goes to slot 0, which the caller reads as the distribution bar.
                    if (inf.Position == StbInfBarFndRect.EnumPosBarFndRect.X_BOTTOM)
                    {
                        aryBar[0] = inf;
                    }
                    else if (inf.Position == StbInfBarFndRect.EnumPosBarFndRect.X_TOP)
                    {
                        // The top bar goes to slot 1, which the caller reads as the main bar.
                        aryBar[1] = inf;
                    }
                    else if (inf.Position == StbInfBarFndRect.EnumPosBarFndRect.Y_TOP)
                    {
                        // Y_TOP goes to slot 2, which the caller reads as the reinforcing bar.
                        aryBar[2] = inf;
                    }
                    else if (inf.Position == StbInfBarFndRect.EnumPosBarFndRect.Y_BOTTOM)
                    {
                        // Y_BOTTOM goes to slot 3, which the caller reads as the first transverse
                        // bar.
                        aryBar[3] = inf;
                    }
                    else if (inf.Position == StbInfBarFndRect.EnumPosBarFndRect.HORIZONTAL)
                    {
                        // HORIZONTAL goes to slot 4, which the caller reads as the second
                        // transverse bar.
                        aryBar[4] = inf;
                    }
                }
            }
            else if (lstBarFnd.First().GetType() == typeof(StbInfBarFndTriangle))
            {
                // Triangle positions map to the same five slots by name: main bottom 0, main top
                // 1, transverse top 2, transverse bottom 3 and horizontal 4.
                foreach (StbInfBarFndTriangle inf in lstBarFnd)
                {
                    if (inf.Position == StbInfBarFndTriangle.EnumPosBarFndTriangle.MAIN_BOTTOM)
                    {
                        aryBar[0] = inf;
                    }
                    else if (inf.Position == StbInfBarFndTriangle.EnumPosBarFndTriangle.MAIN_TOP)
                    {
                        aryBar[1] = inf;
                    }
                    else if (inf.Position == StbInfBarFndTriangle.EnumPosBarFndTriangle.TRANSVERS_TOP)
                    {
                        aryBar[2] = inf;
                    }
                    else if (inf.Position == StbInfBarFndTriangle.EnumPosBarFndTriangle.TRANSVERS_BOTTOM)
                    {
                        aryBar[3] = inf;
                    }
                    else if (inf.Position == StbInfBarFndTriangle.EnumPosBarFndTriangle.HORIZONTAL)
                    {
                        aryBar[4] = inf;
                    }
                }
            }
            else
            {
                // Any first-entry type other than rectangle or triangle is treated as a Continuous
                // arrangement.
                foreach (StbInfBarFndContinuous inf in lstBarFnd)
                {
                    if (inf.Position == StbInfBarFndContinuous.EnumPosBarFndContinuous.MAIN_BOTTOM)
                    {
                        aryBar[0] = inf;
                    }
                    else if (inf.Position == StbInfBarFndContinuous.EnumPosBarFndContinuous.MAIN_TOP)
                    {
                        aryBar[1] = inf;
                    }
                    else if (inf.Position == StbInfBarFndContinuous.EnumPosBarFndContinuous.TRANSVERS_TOP)
                    {
                        aryBar[2] = inf;
                    }
                    else if (inf.Position == StbInfBarFndContinuous.EnumPosBarFndContinuous.TRANSVERS_BOTTOM)
                    {
                        aryBar[3] = inf;
                    }
                    else if (inf.Position == StbInfBarFndContinuous.EnumPosBarFndContinuous.HORIZONTAL)
                    {
                        aryBar[4] = inf;
                    }
                }
            }
        }

        /// <summary>
        /// ストリップフーチングコンクリート情報の配列をセットするメソッド
        /// </summary>
        /// <param name="mngConcrete">ストリップフーチングコンクリートデータ</param>
        /// <param name="aryThick">基礎高さの配列</param>
        /// <param name="arySize">基礎幅の配列</param>
        private void setConcreteData(StbMngSecConcreteFnd mngConcrete, int[] aryThick, int[] arySize)
        {
            // The first non-null shape wins, in the order rectangle, tapered rectangle, triangle,
            // continuous. When all four are null, both arrays are left unchanged.
            if (mngConcrete.Rect != null)
            {
                // A rectangle has one depth, so the base and tip thickness are the same value.
                aryThick[0] = (int)mngConcrete.Rect.Depth;
                aryThick[1] = (int)mngConcrete.Rect.Depth;
                arySize[0] = (int)mngConcrete.Rect.Dx;
                arySize[1] = (int)mngConcrete.Rect.Dy;
            }
            else if (mngConcrete.TaperedRect != null)
            {
                // A tapered rectangle supplies different base and tip depths, which fill the two
                // thickness slots.
                aryThick[0] = (int)mngConcrete.TaperedRect.BaseDepth;
                aryThick[1] = (int)mngConcrete.TaperedRect.TipDepth;
                arySize[0] = (int)mngConcrete.TaperedRect.Dx;
                arySize[1] = (int)mngConcrete.TaperedRect.Dy;
            }
            else if (mngConcrete.Triangle != null)
            {
                // A triangle, like a rectangle, uses its single depth for both thickness slots.
                aryThick[0] = (int)mngConcrete.Triangle.Depth;
                aryThick[1] = (int)mngConcrete.Triangle.Depth;
                arySize[0] = (int)mngConcrete.Triangle.Dx;
                arySize[1] = (int)mngConcrete.Triangle.Dy;
            }
            else if (mngConcrete.Continuous != null)
            {
                // The continuous shape supplies a width only for slot 1, which the caller stores
                // as Width. Slot 0 is left as it was.
                aryThick[0] = (int)mngConcrete.Continuous.BaseDepth;
                aryThick[1] = (int)mngConcrete.Continuous.TipDepth;
                arySize[1] = (int)mngConcrete.Continuous.Width;
            }
        }

        /// <summary>
        /// 同一断面時の鉄筋作成メソッド
        /// </summary>
        /// <param name="modelStbSection">StbSecBeam_RCモデル</param>
        /// <param name="secBarSame">Same配筋モデル</param>
        /// <param name="nIdBarMain1">主筋1段の配筋NOリターン</param>
        /// <param name="nIdBarMain2">主筋2段の配筋NOリターン</param>
        /// <param name="nIdBarMain3">主筋3段の配筋NOリターン</param>
        /// <param name="nIdBarStrip">スタラップの配筋NOリターン</param>
        /// <param name="nIdBarWeb">腹筋の配筋NOリターン</param>
        /// <param name="nIdBarSpace">間隔保持筋の配筋NOリターン</param>
        /// <returns></returns>
        private bool createBarSame(StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecBeam_RC modelStbSection, StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecBeam_Same_Section secBarSame,
                                    ref int nIdBarMain1, ref int nIdBarMain2, ref int nIdBarMain3, 
                                    ref int nIdBarStrip, ref int nIdBarWeb, ref int nIdBarSpace)
        {
            // The method always returns true; its results are the ids written through the ref
            // parameters. Any id whose bar kind has a zero count keeps the value the caller passed
            // in.
            bool bSts = true;

            // 主筋径のマスタ作成
            int[] nNoBarMaterialMain = this.addBarMaterialModelEx(modelStbSection.MainBarDiameter, modelStbSection.MainBarStrength, 1);
            //----------
            // 主筋断面情報
            //----------
            if (secBarSame.MainTop1stCount + secBarSame.MainBottom1stCount > 0)
            {
                // The main-bar material is registered before the checks, so it is added even when
                // all three stages are empty. A stage record is added only when its top count plus
                // bottom count is above zero.
                nIdBarMain1 = this.addMainBar(modelStbSection, nNoBarMaterialMain, secBarSame, 1);
            }

            if (secBarSame.MainTop2ndCount + secBarSame.MainBottom2ndCount > 0)
            {
                nIdBarMain2 = this.addMainBar(modelStbSection, nNoBarMaterialMain, secBarSame, 2);
            }

            if (secBarSame.MainTop3rdCount + secBarSame.MainBottom3rdCount > 0)
            {
                nIdBarMain3 = this.addMainBar(modelStbSection, nNoBarMaterialMain, secBarSame, 3);
            }
            
            //スタラップ情報を登録
            if (secBarSame.StirrupCount > 0)
            {
                // スタラップ径のマスタ作成
                AspDataBase.Model.Db071_AspModelSectionGirderBarStp aspModelSecGirderBarStp = new AspDataBase.Model.Db071_AspModelSectionGirderBarStp();
                // The stirrup record stores the count, one registered material number and the
                // pitch, truncated to an int.
                aspModelSecGirderBarStp.Count = secBarSame.StirrupCount;
                aspModelSecGirderBarStp.BarNo = this.addBarMaterialModel(modelStbSection.StirrupBarDiameter, modelStbSection.StirrupBarStrength, 1);
                aspModelSecGirderBarStp.Pitch = (int)secBarSame.StirrupPitch;
                // The direction number is fixed at 0 for stirrups built here.
                aspModelSecGirderBarStp.DirectionNo = 0;
                nIdBarStrip = ModelMng.AddModel(aspModelSecGirderBarStp);
            }

            //腹筋情報を登録
            if (secBarSame.WebCount > 0)
            {
                // 腹筋径のマスタ作成
                AspDataBase.Model.Db073_AspModelSectionGirderBarWeb aspModelSecFondsBarWeb = new AspDataBase.Model.Db073_AspModelSectionGirderBarWeb();
                // The web bar record stores only a count and a material number; no pitch is set.
                aspModelSecFondsBarWeb.Count = secBarSame.WebCount;
                aspModelSecFondsBarWeb.BarNo = addBarMaterialModel(modelStbSection.WebBarDiameter, modelStbSection.WebBarStrength, 1);
                nIdBarWeb = ModelMng.AddModel(aspModelSecFondsBarWeb);
            }

            //間隔保持筋情報を登録
            if (secBarSame.SpaceCount > 0)
            {
                // 間隔保持筋径のマスタ作成
                AspDataBase.Model.Db074_AspModelSectionGirderBarSpace aspModelSecFondsBarSpace = new AspDataBase.Model.Db074_AspModelSectionGirderBarSpace();
                // The spacing-bar count only decides whether a record is made. Only the material
                // number and the pitch are stored.
                aspModelSecFondsBarSpace.BarNo = addBarMaterialModel(modelStbSection.SpacingBarDiameter, modelStbSection.SpacingBarStrength, 1);
                aspModelSecFondsBarSpace.Pitch = (int)secBarSame.SpacePitch;
                nIdBarSpace = ModelMng.AddModel(aspModelSecFondsBarSpace);
            }

            return bSts;
        }

        /// <summary>
        /// 開始部から終端部で配筋パターンが変化する場合の鉄筋断面作成メソッド
        /// </summary>
        /// <param name="modelStbSection">StbSecBeam_RCモデル</param>
        /// <param name="nCondition">配筋リストのインデックス</param>
        /// <param name="nIdBarMain1">主筋1段の配筋NOリターン</param>
        /// <param name="nIdBarMain2">主筋2段の配筋NOリターン</param>
        /// <param name="nIdBarMain3">主筋3段の配筋NOリターン</param>
        /// <param name="nIdBarStrip">スタラップの配筋NOリターン</param>
        /// <param name="nIdBarWeb">腹筋の配筋NOリターン</param>
        /// <param name="nIdBarSpace">間隔保持筋の配筋NOリターン</param>
        /// <returns></returns>
        private bool createBarStartEnd(StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecBeam_RC modelStbSection, StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbLstBarBeam lstSecBarStartEnd, int nCondition, 
                                        ref int nIdBarMain1, ref int nIdBarMain2, ref int nIdBarMain3, 
                                        ref int nIdBarStrip, ref int nIdBarWeb, ref int nIdBarSpace)
        {
            // Uses the same rules as createBarSame, but reads one entry of the list chosen by
            // nCondition.
            bool bSts = true;

            // 主筋径のマスタ作成
            int[] nNoBarMaterialMain = addBarMaterialModelEx(modelStbSection.MainBarDiameter, modelStbSection.MainBarStrength, 1);

            // リストの[0]が開始、[1]が終端
            StbSecBeam_Start_End_Section Sec = lstSecBarStartEnd[nCondition] as StbSecBeam_Start_End_Section;

            //----------
            // 施工用鉄筋断面情報
            //----------
            if (Sec != null)
            {
                // When the selected entry is not a StbSecBeam_Start_End_Section, Sec is null and
                // every ref id keeps the value passed in.
                if (Sec.MainTop1stCount + Sec.MainBottom1stCount > 0)
                {
                    nIdBarMain1 = this.addMainBar(modelStbSection, nNoBarMaterialMain, Sec, 1);
                }

                if (Sec.MainTop2ndCount + Sec.MainBottom2ndCount > 0)
                {
                    nIdBarMain2 = this.addMainBar(modelStbSection, nNoBarMaterialMain, Sec, 2);
                }

                if (Sec.MainTop3rdCount + Sec.MainBottom3rdCount > 0)
                {
                    nIdBarMain3 = this.addMainBar(modelStbSection, nNoBarMaterialMain, Sec, 3);
                }

                //スタラップ情報を登録
                if (Sec.StirrupCount > 0)
                {
                    // スタラップ径のマスタ作成
                    var aspModelSecGirderBarStp = new AspDataBase.Model.Db071_AspModelSectionGirderBarStp();
                    // Stirrups here are built the same way as in createBarSame: count, one
                    // material number, truncated pitch and direction 0.
                    aspModelSecGirderBarStp.Count = Sec.StirrupCount;
                    aspModelSecGirderBarStp.BarNo = addBarMaterialModel(modelStbSection.StirrupBarDiameter, modelStbSection.StirrupBarStrength, 1);
                    aspModelSecGirderBarStp.Pitch = (int)Sec.StirrupPitch;
                    aspModelSecGirderBarStp.DirectionNo = 0;
                    nIdBarStrip = ModelMng.AddModel(aspModelSecGirderBarStp);
                }

                if (Sec.WebCount > 0)
                {
                    // 腹筋径のマスタ作成
                    AspDataBase.Model.Db073_AspModelSectionGirderBarWeb aspModelSecFondsBarWeb = new AspDataBase.Model.Db073_AspModelSectionGirderBarWeb();
                    // The web record stores only the count and a material number, as in
                    // createBarSame.
                    aspModelSecFondsBarWeb.Count = Sec.WebCount;
                    aspModelSecFondsBarWeb.BarNo = addBarMaterialModel(modelStbSection.WebBarDiameter, modelStbSection.WebBarStrength, 1);
                    nIdBarWeb = ModelMng.AddModel(aspModelSecFondsBarWeb);
                }

                //間隔保持筋情報を登録
                if (Sec.SpaceCount > 0)
                {
                    // 間隔保持筋径のマスタ作成
                    var aspModelSecFondsBarSpace = new AspDataBase.Model.Db074_AspModelSectionGirderBarSpace();
                    // The spacing-bar count is used only as a gate; the record stores the material
                    // number and the pitch.
                    aspModelSecFondsBarSpace.BarNo = addBarMaterialModel(modelStbSection.SpacingBarDiameter, modelStbSection.SpacingBarStrength, 1);
                    aspModelSecFondsBarSpace.Pitch = (int)Sec.SpacePitch;
                    nIdBarSpace = ModelMng.AddModel(aspModelSecFondsBarSpace);
                }
            }

            return bSts;
        }

        /// <summary>
        /// 主筋登録のメソッド
        /// </summary>
        /// <param name="modelStbSection">StbSecBeam_RCモデル</param>
        /// <returns>配筋No</returns>
        private int addMainBar(StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecBeam_RC modelStbSection, int[] nNoBarMaterial,
                                StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecBeam_Same_Section secBarSame, int nStage)
        {
            // A stage outside 1 to 3 leaves both counts at 0, and a record with zero bars is still
            // added.
            int nTopCount = 0;
            int nBotCount = 0;

            switch (nStage)
            {
                case 1:
                    nTopCount = secBarSame.MainTop1stCount;
                    nBotCount = secBarSame.MainBottom1stCount;
                    break;
                case 2:
                    nTopCount = secBarSame.MainTop2ndCount;
                    nBotCount = secBarSame.MainBottom2ndCount;
                    break;
                case 3:
                    nTopCount = secBarSame.MainTop3rdCount;
                    nBotCount = secBarSame.MainBottom3rdCount;
                    break;
            }

            // 主筋断面情報
            var aspModelSecGirderMainBar = new AspDataBase.Model.Db068_AspModelSectionGirderBarMain();

            // A nonzero second material number splits the bars between two diameters. For 7 top
            // bars, slot 0 gets Round(3.5, AwayFromZero) = 4 and slot 1 gets Floor(3.5) = 3. When
            // the second number is 0, slot 0 gets all 7 and slot 1 gets 0.
            aspModelSecGirderMainBar.UpBarArray[0] = nNoBarMaterial[1] == 0 ? nTopCount : (int)Math.Round((decimal)nTopCount / 2, MidpointRounding.AwayFromZero);
            aspModelSecGirderMainBar.UpBarArray[1] = nNoBarMaterial[1] == 0 ? 0 : (int)Math.Floor((decimal)nTopCount / 2);
            // Slots 2 and 3 hold the two material numbers that the counts in slots 0 and 1 refer
            // to.
            aspModelSecGirderMainBar.UpBarArray[2] = nNoBarMaterial[0];
            aspModelSecGirderMainBar.UpBarArray[3] = nNoBarMaterial[1];
            // Position grows by BarInterval for each stage after the first. With a cover of 7.5
            // and an interval of 5, stage 2 gives (7.5 + 5) * 10 = 125. The int cast truncates any
            // remaining fraction.
            aspModelSecGirderMainBar.UpBarArray[4] = (int)((modelStbSection.TopCoverDepth + modelStbSection.BarInterval * (nStage - 1)) * 10);
            aspModelSecGirderMainBar.UpBarArray[5] = 0;
            aspModelSecGirderMainBar.UpBarArray[6] = 0;

            // Bottom bars are split in the same way as top bars. For 5 bottom bars with two
            // materials, the result is 3 in slot 0 and 2 in slot 1.
            aspModelSecGirderMainBar.DownBarArray[0] = nNoBarMaterial[1] == 0 ? nBotCount : (int)Math.Round((decimal)nBotCount / 2, MidpointRounding.AwayFromZero);
            aspModelSecGirderMainBar.DownBarArray[1] = nNoBarMaterial[1] == 0 ? 0 : (int)Math.Floor((decimal)nBotCount / 2);
            aspModelSecGirderMainBar.DownBarArray[2] = nNoBarMaterial[0];
            aspModelSecGirderMainBar.DownBarArray[3] = nNoBarMaterial[1];
            // The bottom position uses BottomCoverDepth with the same stage step and the same
            // scaling by 10.
            aspModelSecGirderMainBar.DownBarArray[4] = (int)((modelStbSection.BottomCoverDepth + modelStbSection.BarInterval * (nStage - 1)) * 10);
            aspModelSecGirderMainBar.DownBarArray[5] = 0;
            aspModelSecGirderMainBar.DownBarArray[6] = 0;

            // The number of the added record is what the callers store as the stage's main-bar id.
            return ModelMng.AddModel(aspModelSecGirderMainBar);
        }

        /// <summary>
        /// 主筋登録のメソッド
        /// </summary>
        /// <param name="modelStbSection">StbSecBeam_RCモデル</param>
        /// <returns>配筋No</returns>
        private int addMainBar(StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecBeam_RC modelStbSection, int[] nNoBarMaterial, 
                                StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecBeam_Start_End_Section secBarStartEnd, int nStage)
        {
            // Same logic as the overload above, reading a StbSecBeam_Start_End_Section instead, so
            // a change to either overload has to be made in both.
            int nTopCount = 0;
            int nBotCount = 0;

            switch (nStage)
            {
                case 1:
                    nTopCount = secBarStartEnd.MainTop1stCount;
                    nBotCount = secBarStartEnd.MainBottom1stCount;
                    break;
                case 2:
                    nTopCount = secBarStartEnd.MainTop2ndCount;
                    nBotCount = secBarStartEnd.MainBottom2ndCount;
                    break;
                case 3:
                    nTopCount = secBarStartEnd.MainTop3rdCount;
                    nBotCount = secBarStartEnd.MainBottom3rdCount;
                    break;
            }

            // 主筋断面情報
            AspDataBase.Model.Db068_AspModelSectionGirderBarMain aspModelSecGirderMainBar = new AspDataBase.Model.Db068_AspModelSectionGirderBarMain();

            // The split rule matches the other overload: round half away from zero for slot 0 and
            // floor for slot 1, applied only when the second material number is nonzero.
            aspModelSecGirderMainBar.UpBarArray[0] = nNoBarMaterial[1] == 0 ? nTopCount : (int)Math.Round((decimal)nTopCount / 2, MidpointRounding.AwayFromZero);
            aspModelSecGirderMainBar.UpBarArray[1] = nNoBarMaterial[1] == 0 ? 0 : (int)Math.Floor((decimal)nTopCount / 2);
            aspModelSecGirderMainBar.UpBarArray[2] = nNoBarMaterial[0];
            aspModelSecGirderMainBar.UpBarArray[3] = nNoBarMaterial[1];
            // The position formula is the same as in the other overload: cover plus BarInterval
            // times (stage - 1), scaled by 10 and truncated.
            aspModelSecGirderMainBar.UpBarArray[4] = (int)((modelStbSection.TopCoverDepth + modelStbSection.BarInterval * (nStage - 1)) * 10);
            aspModelSecGirderMainBar.UpBarArray[5] = 0;
            aspModelSecGirderMainBar.UpBarArray[6] = 0;

            aspModelSecGirderMainBar.DownBarArray[0] = nNoBarMaterial[1] == 0 ? nBotCount : (int)Math.Round((decimal)nBotCount / 2, MidpointRounding.AwayFromZero);
            aspModelSecGirderMainBar.DownBarArray[1] = nNoBarMaterial[1] == 0 ? 0 : (int)Math.Floor((decimal)nBotCount / 2);
            aspModelSecGirderMainBar.DownBarArray[2] = nNoBarMaterial[0];
            aspModelSecGirderMainBar.DownBarArray[3] = nNoBarMaterial[1];
            // The bottom position uses BottomCoverDepth with the same stage step as the top
            // position.
            aspModelSecGirderMainBar.DownBarArray[4] = (int)((modelStbSection.BottomCoverDepth + modelStbSection.BarInterval * (nStage - 1)) * 10);
            aspModelSecGirderMainBar.DownBarArray[5] = 0;
            aspModelSecGirderMainBar.DownBarArray[6] = 0;
            

            // The returned number becomes the stage id that createBarStartEnd passes back through
            // its ref parameter.
            return ModelMng.AddModel(aspModelSecGirderMainBar);
        }
    }
}
