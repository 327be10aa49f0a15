/*
 * Builds one ST-Bridge RC pile section from a pile-section record and appends it to the RC pile
 * section list. Three bar-part records each supply a diameter and a main and hoop bar material.
 * Comparing the three diameters picks one of four concrete shapes (extended foot, extended top,
 * extended top and foot, straight). It also sets how many bar entries (one to three) are attached
 * and which parts they come from. The section Id comes from getSectionId, the call the pile member
 * sequence also uses to set its SectionId.
 */
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace AspSeq.Seq
{
    /// <summary>
    /// ST-Bridge断面モデル作成【杭砲弾が形状：パイル断面】クラス
    /// </summary>
    public class AspSeqCreateModelStbSectionPile : AspSeqCreateModelStbAbst
    {
        /// <summary>
        /// シーケンス実行
        /// </summary>
        /// <returns></returns>
        protected override bool onDo()
        {
            bool br = true;

            Db091_AspModelSectionPile drAspModel = (Db091_AspModelSectionPile)AspModel;

            //ST-Bridge杭情報(鉄筋砲弾杭数値の場合)
            StbSecPile_RC pile = new StbSecPile_RC();

            //ST-Bridge杭情報へ出力
            pile.Id = getSectionId(drAspModel);
            Db010_AspModelNameSection diNs = ModelMng.GetDb10SectionNameModel(drAspModel.No);
            pile.Name = diNs.Name;

            //ST-Bridge杭情報(鉄筋砲弾杭数値の場合)
            pile.ConcreteStrength = getConcreteStrength(AspModelAbst.TypeMember.Pile, 0, 61);
            // Cover depth is a fixed 0.0. Concrete starts empty, and the branches below fill
            // exactly one of its shape members: ExFt, ExTop, ExTopFoot or Straight.
            pile.CoverDepth = 0.0;
            pile.Concrete = new StbMngSecConcretePile();

            //鉄筋数量の取得
            Db092_AspModelFoundationBarPile barExHalf0 = ModelMng.GetDb92PileBarModel(drAspModel.BarPartNoArray[0]);
            // Indexes 0, 1 and 2 of BarPartNoArray are read as three parts: the first half, the
            // second half and the Ft part. Their Diameter values decide the shape below.
            Db092_AspModelFoundationBarPile barExHalf1 = ModelMng.GetDb92PileBarModel(drAspModel.BarPartNoArray[1]);
            Db092_AspModelFoundationBarPile barExFt = ModelMng.GetDb92PileBarModel(drAspModel.BarPartNoArray[2]);

            //鉄筋断面性能情報
            Db002_AspModelMaterialBar barMatMain = null;
            Db002_AspModelMaterialBar barMatHoop = null;

            Db002_AspModelMaterialBar barMatExHalfMain0 = null;
            Db002_AspModelMaterialBar barMatExHalfHoop0 = null;
            Db002_AspModelMaterialBar barMatExHalfMain1 = null;
            Db002_AspModelMaterialBar barMatExFt = null;

            // Materials per part are as follows. barMatMain and barMatHoop come from part 0.
            // barMatExHalfMain0 and barMatExHalfHoop0 come from part 1. barMatExHalfMain1 and
            // barMatExFt come from part 2. A part that is not found leaves its two materials null.
            if (barExHalf0 != null)
            {
                barMatMain = ModelMng.GetDb2BarMaterialModel(barExHalf0.MainRebarNo);
                barMatHoop = ModelMng.GetDb2BarMaterialModel(barExHalf0.HoopRebarNo);
            }
            if (barExHalf1 != null)
            {
                barMatExHalfMain0 = ModelMng.GetDb2BarMaterialModel(barExHalf1.MainRebarNo);
                barMatExHalfHoop0 = ModelMng.GetDb2BarMaterialModel(barExHalf1.HoopRebarNo);
            }
            if (barExFt != null)
            {
                barMatExHalfMain1 = ModelMng.GetDb2BarMaterialModel(barExFt.MainRebarNo);
                barMatExFt = ModelMng.GetDb2BarMaterialModel(barExFt.HoopRebarNo);
            }

            //ST-Bridgeパイル（上下）鉄筋概要
            int mainHalf0 = (barExHalf0 != null) ? barExHalf0.Diameter : 0;
            // A missing part counts as diameter 0 in the comparisons. All shape tests below use
            // strict comparisons, so three equal diameters never select an extended shape.
            int mainHalf1 = (barExHalf1 != null) ? barExHalf1.Diameter : 0;
            int mainFt = (barExFt != null) ? barExFt.Diameter : 0;
            // This branch runs when part 2 matches part 0 and part 1 is larger, e.g. 600, 800,
            // 600. ExFt then gets axis 600 and foot 800. The TOP and BOTTOM bar entries come from
            // parts 0 and 1, and part 2's bars are not written.
            if (mainHalf0 == mainFt && mainFt < mainHalf1)//等断面（先端部を説明）
            {
                //ST-Bridge　Net杭情報(増杭区分情報)
                pile.Concrete.ExFt = new StbSecExtended_Foot();
                pile.Concrete.ExFt.AxisDiameter = mainHalf0;//軸部
                pile.Concrete.ExFt.ExFtDiameter = mainHalf1;//先端部
                //ST-Bridgeパイル（上下）鉄筋概要
                StbSecPile_Top_Bottom barPileTop = new StbSecPile_Top_Bottom();
                StbSecPile_Top_Bottom barPileBottom = new StbSecPile_Top_Bottom();
                // TOP and BOTTOM are fixed here whichever end is extended. The diameter difference
                // is carried only by the Concrete shape.
                barPileTop.Position = StbSecPile_Top_Bottom.EnumBarPileTopBottomPosition.TOP;//円心鉄筋位置　第1円心位置
                barPileBottom.Position = StbSecPile_Top_Bottom.EnumBarPileTopBottomPosition.BOTTOM;//円心鉄筋位置　第2円心位置
                barPileTop.MainCircumferenceD = barMatMain.DiameterName;//円心鉄筋径
                barPileTop.MainCircumferenceStrength = barMatMain.MaterialName;//円心鉄筋強度
                barPileTop.MainCircumferenceCount = barExHalf0.MainRebarCount;//円心鉄筋本数
                barPileBottom.MainCircumferenceD = barMatExHalfMain0.DiameterName;//円心鉄筋径
                barPileBottom.MainCircumferenceStrength = barMatExHalfMain0.MaterialName;//円心鉄筋強度
                barPileBottom.MainCircumferenceCount = barExHalf1.MainRebarCount;//円心鉄筋本数
                barPileTop.BandD = barMatHoop.DiameterName;//帯鉄筋径
                barPileTop.BandStrength = barMatHoop.MaterialName;//帯鉄筋強度
                barPileTop.BandPitch = barExHalf0.HoopPitch;//帯鉄筋間隔
                barPileBottom.BandD = barMatExHalfHoop0.DiameterName;//帯鉄筋径
                barPileBottom.BandStrength = barMatExHalfHoop0.MaterialName;//帯鉄筋強度
                barPileBottom.BandPitch = barExHalf1.HoopPitch;//帯鉄筋間隔
                //ST-Bridgeパイル（上下）鉄筋一括出力格納リストへ格納
                pile.BarArrangement.Add(barPileTop);
                pile.BarArrangement.Add(barPileBottom);

            }
            else if (mainHalf1 == mainFt && mainFt < mainHalf0)//等断面（軸部を説明）
            {
                //ST-Bridge　Net杭情報(増杭区分情報)
                pile.Concrete.ExTop = new StbSecExtended_Top();
                // This is the mirror case, where part 2 matches part 1 and part 0 is larger, e.g.
                // 800, 600, 600. ExTop gets axis 600 and top 800. Bar entries are filled exactly
                // as in the branch above: TOP from part 0, BOTTOM from part 1.
                pile.Concrete.ExTop.AxisDiameter = mainHalf1;//軸部
                pile.Concrete.ExTop.ExTopDiameter = mainHalf0;//上端部
                //ST-Bridgeパイル（上下）鉄筋概要
                StbSecPile_Top_Bottom barPileTop = new StbSecPile_Top_Bottom();
                StbSecPile_Top_Bottom barPileBottom = new StbSecPile_Top_Bottom();
                barPileTop.Position = StbSecPile_Top_Bottom.EnumBarPileTopBottomPosition.TOP;//円心鉄筋位置　第1円心位置
                barPileBottom.Position = StbSecPile_Top_Bottom.EnumBarPileTopBottomPosition.BOTTOM;//円心鉄筋位置　第2円心位置
                barPileTop.MainCircumferenceD = barMatMain.DiameterName;//円心鉄筋径
                barPileTop.MainCircumferenceStrength = barMatMain.MaterialName;//円心鉄筋強度
                barPileTop.MainCircumferenceCount = barExHalf0.MainRebarCount;//円心鉄筋本数
                barPileBottom.MainCircumferenceD = barMatExHalfMain0.DiameterName;//円心鉄筋径
                barPileBottom.MainCircumferenceStrength = barMatExHalfMain0.MaterialName;//円心鉄筋強度
                barPileBottom.MainCircumferenceCount = barExHalf1.MainRebarCount;//円心鉄筋本数
                barPileTop.BandD = barMatHoop.DiameterName;//帯鉄筋径
                barPileTop.BandStrength = barMatHoop.MaterialName;//帯鉄筋強度
                barPileTop.BandPitch = barExHalf0.HoopPitch;//帯鉄筋間隔
                barPileBottom.BandD = barMatExHalfHoop0.DiameterName;//帯鉄筋径
                barPileBottom.BandStrength = barMatExHalfHoop0.MaterialName;//帯鉄筋強度
                barPileBottom.BandPitch = barExHalf1.HoopPitch;//帯鉄筋間隔
                //ST-Bridgeパイル（上下）鉄筋一括出力格納リストへ格納
                pile.BarArrangement.Add(barPileTop);
                pile.BarArrangement.Add(barPileBottom);
            }
            else if (mainHalf0 > mainFt && mainHalf1 > mainFt)//増杭型
            {
                //ST-Bridge　Net杭情報(増杭区分情報)
                pile.Concrete.ExTopFoot = new StbSecExtended_Top_Foot();
                // This runs when both outer parts are larger than part 2, e.g. 800, 900, 600,
                // giving top 800, axis 600 and foot 900. Input such as 800, 800, 600 lands here
                // too, since only each part's relation to part 2 is tested. Part 2's bars become
                // the CENTER entry.
                pile.Concrete.ExTopFoot.ExTopDiameter = mainHalf0;//上端部
                pile.Concrete.ExTopFoot.AxisDiameter = mainFt;//軸部
                pile.Concrete.ExTopFoot.ExFtDiameter = mainHalf1;//下端部
                //ST-Bridgeパイル（上下＋中）鉄筋概要
                StbSecPile_Top_Center_Bottom barPileTop = new StbSecPile_Top_Center_Bottom();
                StbSecPile_Top_Center_Bottom barPileBottom = new StbSecPile_Top_Center_Bottom();
                StbSecPile_Top_Center_Bottom barPileCenter = new StbSecPile_Top_Center_Bottom();
                barPileTop.Position = StbSecPile_Top_Center_Bottom.EnumBarPileTopCenterBottomPoition.TOP;//円心鉄筋位置　第1円心位置
                barPileBottom.Position = StbSecPile_Top_Center_Bottom.EnumBarPileTopCenterBottomPoition.BOTTOM;//円心鉄筋位置　第3円心位置
                barPileCenter.Position = StbSecPile_Top_Center_Bottom.EnumBarPileTopCenterBottomPoition.CENTER;//円心鉄筋位置　第2円心位置
                barPileTop.MainCircumferenceD = barMatMain.DiameterName;//円心鉄筋径
                barPileTop.MainCircumferenceStrength = barMatMain.MaterialName;//円心鉄筋強度
                barPileTop.MainCircumferenceCount = barExHalf0.MainRebarCount;//円心鉄筋本数
                barPileBottom.MainCircumferenceD = barMatExHalfMain0.DiameterName;//円心鉄筋径
                barPileBottom.MainCircumferenceStrength = barMatExHalfMain0.MaterialName;//円心鉄筋強度
                barPileBottom.MainCircumferenceCount = barExHalf1.MainRebarCount;//円心鉄筋本数
                barPileCenter.MainCircumferenceD = barMatExHalfMain1.DiameterName;//円心鉄筋径
                barPileCenter.MainCircumferenceStrength = barMatExHalfMain1.MaterialName;//円心鉄筋強度
                barPileCenter.MainCircumferenceCount = barExFt.MainRebarCount;//円心鉄筋本数
                barPileTop.BandD = barMatHoop.DiameterName;//帯鉄筋径
                barPileTop.BandStrength = barMatHoop.MaterialName;//帯鉄筋強度
                barPileTop.BandPitch = barExHalf0.HoopPitch;//帯鉄筋間隔
                barPileBottom.BandD = barMatExHalfHoop0.DiameterName;//帯鉄筋径
                barPileBottom.BandStrength = barMatExHalfHoop0.MaterialName;//帯鉄筋強度
                barPileBottom.BandPitch = barExHalf1.HoopPitch;//帯鉄筋間隔
                barPileCenter.BandD = barMatExFt.DiameterName;//帯鉄筋径
                barPileCenter.BandStrength = barMatExFt.MaterialName;//帯鉄筋強度
                barPileCenter.BandPitch = barExFt.HoopPitch;//帯鉄筋間隔
                //ST-Bridgeパイル（上下）鉄筋一括出力格納リストへ格納
                pile.BarArrangement.Add(barPileTop);
                pile.BarArrangement.Add(barPileBottom);
                // CENTER is appended after BOTTOM, so the list order is TOP, BOTTOM, CENTER.
                pile.BarArrangement.Add(barPileCenter);
            }
            else//定型丸型
            {
                //ST-Bridge　Net杭情報(増杭区分情報)
                pile.Concrete.Straight = new StbSecConcretePileStrait();
                // Every other combination ends here, e.g. 600, 600, 600 or 600, 800, 700 (part 0
                // is not larger than part 2). The straight pile takes part 2's diameter, and its
                // single bar entry is built from part 2 alone.
                pile.Concrete.Straight.Diameter = mainFt;//軸部外径
                //ST-Bridgeパイル鉄筋概要
                StbSecPile_Same barPile = new StbSecPile_Same();
                barPile.MainCircumferenceD = barMatExHalfMain1.DiameterName;//円心鉄筋径
                barPile.MainCircumferenceStrength = barMatExHalfMain1.MaterialName;//円心鉄筋強度
                barPile.MainCircumferenceCount = barExFt.MainRebarCount;//円心鉄筋本数
                barPile.BandD = barMatExFt.DiameterName;//帯鉄筋径
                barPile.BandStrength = barMatExFt.MaterialName;//帯鉄筋強度
                barPile.BandPitch = barExFt.HoopPitch;//帯鉄筋間隔
                //ST-Bridgeパイル鉄筋一括出力格納リストへ格納
                pile.BarArrangement.Add(barPile);
            }
            //ST-Bridgeモデル
            StBridgeMngModel.Root_StbModel.SectionMngModel.RcPileSecModelList.Add(pile);

            // br is never changed, so the sequence reports success whenever it reaches this point.
            return br;
        }
    }
}
