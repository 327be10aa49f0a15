/*
 * Builds one reinforced concrete footing section from a source foundation section record and
 * appends it to the model's RC foundation section list. The concrete shape comes from the linked
 * concrete record: a plain rectangle when base and edge thickness match, and a tapered rectangle
 * otherwise. Bar entries are filled from a main bar record and a taper bar record, which supply
 * bar materials and counts. A missing concrete record makes the method return false, but the
 * section is still built with an empty concrete holder and still added.
 */
using System.Collections.Generic;
using StbDataBase.NSXml;
using AspDataBase;
using StbDataBase;
using StbDataBase.NSXml.NSST_BRIDGE;
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace AspSeq.Seq
{
    class AspSeqCreateModelStbSectionFooting : AspSeqCreateModelStbAbst
    {
        /// <summary>
        /// 基礎断面モデルの生成処理を実施する
        /// </summary>
        /// <returns></returns>
        protected override bool onDo()
        {
            bool returnValue = true;

            Db087_AspModelSectionFoundation modelFooting = AspModel as Db087_AspModelSectionFoundation;

            StbSecFoundation_RC modelSecFooting = new StbSecFoundation_RC();
            modelSecFooting.Id = this.getSectionId(modelFooting, false, false);

            Db010_AspModelNameSection modelDb10 = ModelMng.GetDb10SectionNameModel(modelFooting.No);
            modelSecFooting.Name = modelDb10.Name;

            modelSecFooting.ConcreteStrength = getConcreteStrength(AspModelAbst.TypeMember.FootingFnd, 0, 60);
            modelSecFooting.BottomCoverDepth = 0;  //G
            modelSecFooting.TopCoverDepth = 0;  //G
            modelSecFooting.SideCoverDepth = 0;  //G

            //'--- コンクリート情報
            Db088_AspModelSectionFoundationConcrete modelFoundationConcrete = ModelMng.GetDb88ConcreteFootingFndSectionModel(modelFooting.ConcreteNo);
            // A missing concrete record only changes the result to false; the method carries on,
            // so the section still appears in the output.
            if (modelFoundationConcrete == null)
            {
                returnValue = false;
            }

            // The concrete holder is attached before it is filled, so it is present even when no
            // concrete record exists and neither shape gets set.
            StbMngSecConcreteFnd mngStbSecConcreteFnd = new StbMngSecConcreteFnd();
            modelSecFooting.Concrete = mngStbSecConcreteFnd;

            if (modelFoundationConcrete != null)
            {
                // Exact equality of the two thicknesses picks a plain rectangle. For example, base
                // 800 and edge 800 give Rect with Depth 800, while base 800 and edge 500 give
                // TaperedRect with BaseDepth 800 and TipDepth 500. Only one of Rect or TaperedRect
                // is ever set.
                if (0 == modelFoundationConcrete.BaseThick - modelFoundationConcrete.EdgeThick)
                {
                    StbSecConcreteFndRect modelSecConcreteFndRect = new StbSecConcreteFndRect();
                    double DX = 0;
                    double DY = 0;

                    getConcreteRect(modelFoundationConcrete, ref DX, ref DY);
                    modelSecConcreteFndRect.Dx = DX;
                    modelSecConcreteFndRect.Dy = DY;
                    modelSecConcreteFndRect.Depth = modelFoundationConcrete.BaseThick;
                    mngStbSecConcreteFnd.Rect = modelSecConcreteFndRect;
                }
                else
                {
                    StbSecTapered_Rect stbSecTapered_Rect = new StbSecTapered_Rect();
                    double DX = 0;
                    double DY = 0;

                    getConcreteRect(modelFoundationConcrete, ref DX, ref DY);
                    stbSecTapered_Rect.Dx = DX;
                    stbSecTapered_Rect.Dy = DY;

                    stbSecTapered_Rect.BaseDepth = modelFoundationConcrete.BaseThick;
                    stbSecTapered_Rect.TipDepth = modelFoundationConcrete.EdgeThick;

                    mngStbSecConcreteFnd.TaperedRect = stbSecTapered_Rect;
                }
            }

            //'--- 鉄筋情報
            Db089_AspModelSectionFoundationBar modelFootingBar = ModelMng.GetDb89BarFootingFndSectionModel(modelFooting.BarNo);
            // The main bar record supplies the bottom X and Y bars, and the taper bar record
            // supplies the top X and Y bars and the Z bar. Either record may be missing; its
            // material lookups are then skipped and the related entries keep their defaults.
            Db090_AspModelSectionFoundationBarTaper modelFootingBarTaper = ModelMng.GetDb90BarFootingFndSectionModel(modelFooting.TaperBarNo);

            Db002_AspModelMaterialBar modelMatlBarFootX = null;
            Db002_AspModelMaterialBar modelMatlBarFootY = null;
            Db002_AspModelMaterialBar modelMatlBarTaperX = null;
            Db002_AspModelMaterialBar modelMatlBarTaperY = null;
            Db002_AspModelMaterialBar modelMatlBarTaperZ = null;
            if (modelFootingBar != null)
            {
                modelMatlBarFootX = ModelMng.GetDb2BarMaterialModel(modelFootingBar.CenterBarNoArray[0]);
                modelMatlBarFootY = ModelMng.GetDb2BarMaterialModel(modelFootingBar.CenterBarNoArray[1]);
            }
            if (modelFootingBarTaper != null)
            {
                modelMatlBarTaperX = ModelMng.GetDb2BarMaterialModel(modelFootingBarTaper.CenterBarNoArray[0]);
                modelMatlBarTaperY = ModelMng.GetDb2BarMaterialModel(modelFootingBarTaper.CenterBarNoArray[1]);
                modelMatlBarTaperZ = ModelMng.GetDb2BarMaterialModel(modelFootingBarTaper.DirectionZBarNo);
            }

            // Entries are added straight to the section's own list in the fixed order X_BOTTOM,
            // Y_BOTTOM, HORIZONTAL, X_TOP, Y_TOP. All five are always added, even when no bar
            // record exists.
            List<AbstStbInfBarFnd> lstStbInfBarFnd = modelSecFooting.BarArrangement;

            // bottom
            StbInfBarFndRect stbInfBarFndRectFootBottomDirDxLstY0 = new StbInfBarFndRect();
            StbInfBarFndRect stbInfBarFndRectFootBottomDirDxLstY1 = new StbInfBarFndRect();
            StbInfBarFndRect stbInfBarFndFootBottomDirZ = new StbInfBarFndRect();
            stbInfBarFndRectFootBottomDirDxLstY0.Position = StbInfBarFndRect.EnumPosBarFndRect.X_BOTTOM;
            if (modelMatlBarFootX != null)
            {
                stbInfBarFndRectFootBottomDirDxLstY0.BarD = modelMatlBarFootX.DiameterName;
                stbInfBarFndRectFootBottomDirDxLstY0.BarStrength = modelMatlBarFootX.MaterialName;
            }
            stbInfBarFndRectFootBottomDirDxLstY1.Position = StbInfBarFndRect.EnumPosBarFndRect.Y_BOTTOM;
            if (modelMatlBarFootY != null)
            {
                stbInfBarFndRectFootBottomDirDxLstY1.BarD = modelMatlBarFootY.DiameterName;
                stbInfBarFndRectFootBottomDirDxLstY1.BarStrength = modelMatlBarFootY.MaterialName;
            }
            // The taper record's Z bar goes into the bottom group under the HORIZONTAL position.
            stbInfBarFndFootBottomDirZ.Position = StbInfBarFndRect.EnumPosBarFndRect.HORIZONTAL;
            if (modelMatlBarTaperZ != null)
            {
                stbInfBarFndFootBottomDirZ.BarD = modelMatlBarTaperZ.DiameterName;
                stbInfBarFndFootBottomDirZ.BarStrength = modelMatlBarTaperZ.MaterialName;
            }
            // Counts are set only when their bar record exists. Without it, the counts keep
            // their defaults.
            if (modelFootingBar != null)
            {
                stbInfBarFndRectFootBottomDirDxLstY0.Count = modelFootingBar.CenterBarCountArray[0];
                stbInfBarFndRectFootBottomDirDxLstY1.Count = modelFootingBar.CenterBarCountArray[1];
            }
            if (modelFootingBarTaper != null)
            {
                stbInfBarFndFootBottomDirZ.Count = modelFootingBarTaper.DirectionZCount;
            }
            lstStbInfBarFnd.Add(stbInfBarFndRectFootBottomDirDxLstY0);
            lstStbInfBarFnd.Add(stbInfBarFndRectFootBottomDirDxLstY1);
            lstStbInfBarFnd.Add(stbInfBarFndFootBottomDirZ);

            // top
            StbInfBarFndRect stbInfBarFndRectFootTopDirDxLstY0 = new StbInfBarFndRect();
            StbInfBarFndRect stbInfBarFndRectFootTopDirDxLstY1 = new StbInfBarFndRect();
            stbInfBarFndRectFootTopDirDxLstY0.Position = StbInfBarFndRect.EnumPosBarFndRect.X_TOP;
            if (modelMatlBarTaperX != null)
            {
                stbInfBarFndRectFootTopDirDxLstY0.BarD = modelMatlBarTaperX.DiameterName;
                stbInfBarFndRectFootTopDirDxLstY0.BarStrength = modelMatlBarTaperX.MaterialName;
            }
            stbInfBarFndRectFootTopDirDxLstY1.Position = StbInfBarFndRect.EnumPosBarFndRect.Y_TOP;
            if (modelMatlBarTaperY != null)
            {
                stbInfBarFndRectFootTopDirDxLstY1.BarD = modelMatlBarTaperY.DiameterName;
                stbInfBarFndRectFootTopDirDxLstY1.BarStrength = modelMatlBarTaperY.MaterialName;
            }
            if (modelFootingBarTaper != null)
            {
                // Top counts come from the taper record's center bar counts, with index 0 for X
                // and 1 for Y, the same index use as for the bottom bars.
                stbInfBarFndRectFootTopDirDxLstY0.Count = modelFootingBarTaper.CenterBarCountArray[0];
                stbInfBarFndRectFootTopDirDxLstY1.Count = modelFootingBarTaper.CenterBarCountArray[1];
            }
            lstStbInfBarFnd.Add(stbInfBarFndRectFootTopDirDxLstY0);
            lstStbInfBarFnd.Add(stbInfBarFndRectFootTopDirDxLstY1);

            StBridgeMngModel.Root_StbModel.SectionMngModel.RcFoundationSecModelList.Add(modelSecFooting);

            return returnValue;
        }

        /// <summary>
        /// コンクリンド形状(方形)を取得する
        /// </summary>
        /// <param name="modelDb88"></param>
        /// <returns></returns>
        private void getConcreteRect(Db088_AspModelSectionFoundationConcrete modelDb88, ref double rDx, ref double rDy)
        {
            // Copies Dx and Dy from the concrete record unchanged into the two ref values; both
            // the plain and the tapered shape use this.
            double nDx = modelDb88.Dx;
            double nDy = modelDb88.Dy;
            rDx = nDx;
            rDy = nDy;

            return;
        }
    }
}
