/*
 * Converts one RC footing foundation section into analysis section models. onDo reads the footing
 * section info and its RC section model, rejects continuous-footing bar layouts, and registers the
 * concrete material. It then uses setConcreteData and setBarData to collect the thicknesses and
 * the bar for each position into fixed arrays. Those arrays fill a concrete model, a bottom-bar
 * model (slots 0 and 2) and a top-bar model (slots 1, 3 and Z slot 4), each registered through
 * ModelMng.AddModel. The numbers AddModel returns go into the foundation section model, which is
 * registered last, so its parts must be added before it.
 */
using System;
using System.Linq;
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using StbSeq.Model;

namespace StbSeq.Seq
{
    /// <summary>
    /// Asp断面基礎モデル。
    /// </summary>
    public class StbSeqCreateModelSectionFootingRC : StbSeqCreateModelAbst
    {
        #region ### オーバーライド関数 ###
        /// <summary>
        /// 個別処理
        /// </summary>
        protected override Boolean onDo()
        {
            Boolean flag = true;
            // A section info of any other type skips all model creation and makes onDo return
            // false.
            StbInfSectionFndFooting secInfo = this.SectionInf as StbInfSectionFndFooting;
            if (secInfo != null)
            {
                StbSecFoundation_RC stbFound = secInfo.SectionModel as StbSecFoundation_RC;

                //①応力解析モデル作成不可能鉄筋モデルが存在
                if (stbFound.BarArrangement.Count > 0 && stbFound.BarArrangement.First().GetType() == typeof(StbInfBarFndContinuous))
                {
                    // Returned before any material or model is registered, so a rejected section
                    // adds nothing to ModelMng.
                    return(false);
                }

                //モデルの作成
                Db087_AspModelSectionFoundation asSecFnd = new Db087_AspModelSectionFoundation();
                Db088_AspModelSectionFoundationConcrete concreteFnd = new Db088_AspModelSectionFoundationConcrete();
                Db089_AspModelSectionFoundationBar barFnd = new Db089_AspModelSectionFoundationBar();
                Db090_AspModelSectionFoundationBarTaper barFndTaper = new Db090_AspModelSectionFoundationBarTaper();

                //コンクリート材料モデル
                String concreteStrength = stbFound.ConcreteStrength;
                // A strength missing on the section falls back to the common concrete strength of
                // the whole model.
                if (concreteStrength == null)
                {
                    concreteStrength = ModelMng.StBridgeMngModel.Root_StbCommon.ConcreteStrentgh;
                }
                this.addConcreteMaterialModel(
                    null,
                    concreteStrength,
                    AspDataBase.Model.AspModelAbst.TypeMember.FootingFnd);

                //コンクリート断面サイズ設定
                int[] aryThick = new int[2];
                // Both arrays start at zero; setConcreteData fills index 0 and 1 from whichever
                // concrete shape is present, and they stay zero when none is.
                int[] aryConcreteSize = new int[2];
                this.setConcreteData(stbFound.Concrete, aryThick, aryConcreteSize);

                //鉄筋配置位置情報設定
                AbstStbInfBarFnd[] aryBar = new AbstStbInfBarFnd[5];
                // Slots are 0 bottom X or main, 1 top X or main, 2 bottom Y or transverse, 3 top Y
                // or transverse, and 4 horizontal; a slot with no matching bar stays null and is
                // skipped below.
                this.setBarData(stbFound.BarArrangement, aryBar);

                #region コンクリート基礎モデル
                concreteFnd.ShapeType = 1;
                concreteFnd.PileCount = secInfo.PileCount;
                // For rectangular and triangular concrete both thicknesses hold the same depth;
                // only tapered and continuous shapes give a separate edge (tip) thickness.
                concreteFnd.BaseThick = aryThick[0];
                concreteFnd.EdgeThick = aryThick[1];
                // Dimensions are truncated to int, so for example 1250.7 becomes 1250.
                concreteFnd.Dx = (int)secInfo.Dx;
                concreteFnd.Dy = (int)secInfo.Dy;
                concreteFnd.Length = (int)secInfo.EmbeddedLength;
                concreteFnd.PilePitch = (int)secInfo.PilePitch;
                concreteFnd.EdgeSpace = (int)secInfo.PileCover;
                // The pile section is referenced by the number getSectionNo returns for its id.
                concreteFnd.PileSectionNo = this.getSectionNo(secInfo.PileSectionId);
                #endregion
                #region 上下鉄筋を持つアルゴリズム用鉄筋モデル
                barFnd.DirectionCount = 0;//長辺短辺の鉄筋を使う値ではない。未使用値に設定

                barFnd.CenterBarWidthArray[0] = (int)secInfo.Dx;
                barFnd.CenterBarWidthArray[1] = (int)secInfo.Dy;
                //底版・下面鉄筋セット
                if (aryBar[0] != null)
                {
                    // addBarMaterialModelEx returns two bar numbers, and the code treats a
                    // non-zero second entry as a second bar material being present.
                    int[] ii = this.addBarMaterialModelEx(aryBar[0].BarD, aryBar[0].BarStrength, 1);
                    barFnd.CenterBarCountArray[0] = aryBar[0].Count;
                    barFnd.CenterBarNoArray[0] = ii[0];
                    // The second count is copied only when the second bar number is non-zero,
                    // while the second number is written either way, so it is 0 when there is
                    // none.
                    if (ii[1] != 0) {
                        barFnd.SecondCenterBarCountArray[0] = aryBar[0].Count;
                    }
                    barFnd.SecondCenterBarNoArray[0] = ii[1];
                }
                //短辺下面鉄筋
                if (aryBar[2] != null)
                {
                    int[] ii = this.addBarMaterialModelEx(aryBar[2].BarD, aryBar[2].BarStrength, 1);
                    barFnd.CenterBarCountArray[1] = aryBar[2].Count;
                    barFnd.CenterBarNoArray[1] = ii[0];
                    if (ii[1] != 0)
                    {
                        barFnd.SecondCenterBarCountArray[1] = aryBar[2].Count;
                    }
                    barFnd.SecondCenterBarNoArray[1] = ii[1];
                }
                // Edge bars are not set for this footing; their numbers and pitches are 0 in both
                // directions.
                barFnd.EdgeBarNoArray[0] = 0;
                barFnd.EdgeBarNoArray[1] = 0;
                barFnd.EdgeBarPitchArray[0] = 0;
                barFnd.EdgeBarPitchArray[1] = 0;

                //下面部長辺鉄筋かぶりセット
                if (aryBar[0] != null)
                {
                    int diameter = this.getDiameter(aryBar[0].BarD);
                    // The position is the cover plus half the diameter, halved in integer
                    // arithmetic: cover 70 and diameter 25 give 70 + 12 = 82.
                    barFnd.BottomBarPositionArray[0] = (int)(stbFound.BottomCoverDepth + diameter / 2);
                }
                //下面部短辺鉄筋かぶりセット
                if (aryBar[2] != null)
                {
                    int diameter = this.getDiameter(aryBar[2].BarD);
                    barFnd.BottomBarPositionArray[1] = (int)(stbFound.BottomCoverDepth + diameter / 2);
                }

                barFnd.IsHookArray[0] = 0;
                barFnd.IsHookArray[1] = 0;
                #endregion
                #region 杭鉄筋を持つアルゴリズム用鉄筋モデル
                //多段用Z方向鉄筋
                if (aryBar[4] != null)
                {
                    // The Z-direction bar uses the single-number addBarMaterialModel, so it gets
                    // no second bar entry.
                    barFndTaper.DirectionZCount = aryBar[4].Count;
                    barFndTaper.DirectionZBarNo = this.addBarMaterialModel(aryBar[4].BarD, aryBar[4].BarStrength, 1);
                }

                // The top-bar model repeats the same centre widths as the bottom-bar model.
                barFndTaper.CenterBarWidthArray[0] = (int)secInfo.Dx;
                barFndTaper.CenterBarWidthArray[1] = (int)secInfo.Dy;
                //上面長辺鉄筋
                if (aryBar[1] != null)
                {
                    // Same pattern as the bottom bars: count, first number, and a second count
                    // only when the second number is non-zero.
                    int[] ii = this.addBarMaterialModelEx(aryBar[1].BarD, aryBar[1].BarStrength, 1);
                    barFndTaper.CenterBarCountArray[0] = aryBar[1].Count;
                    barFndTaper.CenterBarNoArray[0] = ii[0];
                    if (ii[1]!=0) {
                        barFndTaper.SecondCenterBarCountArray[0] = aryBar[1].Count;
                    }
                    barFndTaper.SecondCenterBarNoArray[0] = ii[1];
                }
                //上面短辺鉄筋
                if (aryBar[3] != null)
                {
                    int[] ii = this.addBarMaterialModelEx(aryBar[3].BarD, aryBar[3].BarStrength, 1);
                    barFndTaper.CenterBarCountArray[1] = aryBar[3].Count;
                    barFndTaper.CenterBarNoArray[1] = this.addBarMaterialModel(aryBar[3].BarD, aryBar[3].BarStrength, 1);
                    if (ii[1] != 0)
                    {
                        barFndTaper.SecondCenterBarCountArray[1] = aryBar[3].Count;
                    }
                    barFndTaper.SecondCenterBarNoArray[1] = ii[1];
                }
                barFndTaper.EdgeBarNoArray[0] = 0;
                barFndTaper.EdgeBarNoArray[1] = 0;
                barFndTaper.EdgeBarPitchArray[0] = 0;
                barFndTaper.EdgeBarPitchArray[1] = 0;

                //上面部長辺鉄筋かぶりセット
                if (aryBar[1] != null)
                {
                    int diameter = this.getDiameter(aryBar[1].BarD);
                    // As for the bottom, the position is the cover plus half the diameter.
                    barFndTaper.TopBarPositionArray[0] = (int)(stbFound.TopCoverDepth + diameter / 2);
                }
                //上面部短辺鉄筋かぶりセット
                if (aryBar[3] != null)
                {
                    int diameter = this.getDiameter(aryBar[3].BarD);
                    // Top positions follow the same cover-plus-half-diameter rule, measured from
                    // the top cover.
                    barFndTaper.TopBarPositionArray[1] = (int)(stbFound.TopCoverDepth + diameter / 2);
                }

                barFndTaper.IsHookArray[0] = 0;
                barFndTaper.IsHookArray[1] = 0;
                #endregion
                #region 基礎モデル
                asSecFnd.No = secInfo.AspEachSectionNo;
                // The bar, top-bar and concrete models are added before the section model because
                // it stores the numbers AddModel returns for them.
                asSecFnd.BarNo = ModelMng.AddModel(barFnd);
                asSecFnd.TaperBarNo = ModelMng.AddModel(barFndTaper);
                // No earth model is linked, so 0 is written as its number.
                asSecFnd.EarthNo = 0;

                asSecFnd.OffsetArray[0] = (int)secInfo.OffsetX;
                asSecFnd.OffsetArray[1] = (int)secInfo.OffsetY;

                asSecFnd.ConcreteNo = ModelMng.AddModel(concreteFnd);

                // Added last, once every part it refers to has a number.
                ModelMng.AddModel(asSecFnd);
                #endregion
            }
            else
            {
                flag = false;
            }
            return flag;
        }
        #endregion

        /// <summary>
        /// 鉄筋配置情報設定
        /// </summary>
        /// <param name="lstBarFnd">bar情報(Stbモデル)</param>
        /// <param name="aryBar">bar情報(Aspモデル)</param>
        private void setBarData(StbLstBarFnd lstBarFnd, AbstStbInfBarFnd[] aryBar)
        {
            // An empty list leaves every slot null, so onDo adds no bar materials and the bar
            // arrays keep their defaults.
            if (lstBarFnd.Count < 1)
            {
                return;
            }

            // The first element's type decides how the whole list is read; foreach casts every
            // element to that type, so a list mixing bar types throws InvalidCastException.
            Type tp = lstBarFnd.First().GetType();
            if (tp == typeof(StbInfBarFndRect))
            {
                foreach (StbInfBarFndRect bar in lstBarFnd)
                {
                    // A later bar with the same position overwrites the earlier one in its slot,
                    // and positions not listed here are ignored.
                    if (bar.Position == StbInfBarFndRect.EnumPosBarFndRect.X_BOTTOM)
                    {
                        aryBar[0] = bar;
                    }
                    else if (bar.Position == StbInfBarFndRect.EnumPosBarFndRect.X_TOP)
                    {
                        aryBar[1] = bar;
                    }
                    else if (bar.Position == StbInfBarFndRect.EnumPosBarFndRect.Y_BOTTOM)
                    {
                        aryBar[2] = bar;
                    }
                    else if (bar.Position == StbInfBarFndRect.EnumPosBarFndRect.Y_TOP)
                    {
                        aryBar[3] = bar;
                    }
                    else if (bar.Position == StbInfBarFndRect.EnumPosBarFndRect.HORIZONTAL)
                    {
                        aryBar[4] = bar;
                    }
                }
            }
            else if (tp == typeof(StbInfBarFndTriangle))
            {
                // Triangle positions map onto the same slots, with main taking the X places and
                // transverse taking the Y places.
                foreach (StbInfBarFndTriangle bar in lstBarFnd)
                {
                    if (bar.Position == StbInfBarFndTriangle.EnumPosBarFndTriangle.MAIN_BOTTOM)
                    {
                        aryBar[0] = bar;
                    }
                    else if (bar.Position == StbInfBarFndTriangle.EnumPosBarFndTriangle.MAIN_TOP)
                    {
                        aryBar[1] = bar;
                    }
                    else if (bar.Position == StbInfBarFndTriangle.EnumPosBarFndTriangle.TRANSVERS_BOTTOM)
                    {
                        aryBar[2] = bar;
                    }
                    else if (bar.Position == StbInfBarFndTriangle.EnumPosBarFndTriangle.TRANSVERS_TOP)
                    {
                        aryBar[3] = bar;
                    }
                    else if (bar.Position == StbInfBarFndTriangle.EnumPosBarFndTriangle.HORIZONTAL)
                    {
                        aryBar[4] = bar;
                    }
                }
            }
            else
            {//StbInfBarFndContinuous
                // Any type other than rectangle or triangle is read here as continuous bars, using
                // the same slot mapping.
                foreach (StbInfBarFndContinuous bar in lstBarFnd)
                {
                    if (bar.Position == StbInfBarFndContinuous.EnumPosBarFndContinuous.MAIN_BOTTOM)
                    {
                        aryBar[0] = bar;
                    }
                    else if (bar.Position == StbInfBarFndContinuous.EnumPosBarFndContinuous.MAIN_TOP)
                    {
                        aryBar[1] = bar;
                    }
                    else if (bar.Position == StbInfBarFndContinuous.EnumPosBarFndContinuous.TRANSVERS_BOTTOM)
                    {
                        aryBar[2] = bar;
                    }
                    else if (bar.Position == StbInfBarFndContinuous.EnumPosBarFndContinuous.TRANSVERS_TOP)
                    {
                        aryBar[3] = bar;
                    }
                    else if (bar.Position == StbInfBarFndContinuous.EnumPosBarFndContinuous.HORIZONTAL)
                    {
                        aryBar[4] = bar;
                    }
                }
            }
        }

        /// <summary>
        /// コンクリート断面Dx/Dy設定
        /// </summary>
        /// <param name="mngConcrete">コンクリート断面情報(Stbモデル)</param>
        /// <param name="aryThick">厚さ(基部/先端)</param>
        /// <param name="arySize">サイズ(Dx/Dy)</param>
        private void setConcreteData(StbMngSecConcreteFnd mngConcrete, int[] aryThick, int[] arySize)
        {
            // Shapes are checked in the order rectangle, tapered rectangle, triangle, continuous;
            // the first non-null one fills the arrays and the rest are ignored.
            if (mngConcrete.Rect != null)
            {
                aryThick[0] = (int)mngConcrete.Rect.Depth;
                aryThick[1] = (int)mngConcrete.Rect.Depth;
                arySize[0] = (int)mngConcrete.Rect.Dx;
                arySize[1] = (int)mngConcrete.Rect.Dy;
            }
            else if (mngConcrete.TaperedRect != null)
            {
                // Base depth goes to index 0 and tip depth to index 1, which onDo uses as
                // BaseThick and EdgeThick.
                aryThick[0] = (int)mngConcrete.TaperedRect.BaseDepth;
                aryThick[1] = (int)mngConcrete.TaperedRect.TipDepth;
                arySize[0] = (int)mngConcrete.TaperedRect.Dx;
                arySize[1] = (int)mngConcrete.TaperedRect.Dy;
            }
            else if (mngConcrete.Triangle != null)
            {
                aryThick[0] = (int)mngConcrete.Triangle.Depth;
                aryThick[1] = (int)mngConcrete.Triangle.Depth;
                arySize[0] = (int)mngConcrete.Triangle.Dx;
                arySize[1] = (int)mngConcrete.Triangle.Dy;
            }
            else if (mngConcrete.Continuous != null)
            {
                aryThick[0] = (int)mngConcrete.Continuous.BaseDepth;
                aryThick[1] = (int)mngConcrete.Continuous.TipDepth;
                // Continuous concrete has only a width, so arySize[0] keeps its incoming value,
                // which is 0 from onDo.
                arySize[1] = (int)mngConcrete.Continuous.Width;
            }
        }

    }
}
