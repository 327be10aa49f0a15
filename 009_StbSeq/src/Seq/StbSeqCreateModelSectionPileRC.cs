/*
 * Converts one reinforced-concrete pile section into ASP database records: one concrete material
 * entry, three pile bar records and one pile section record. onDo reads the section, then
 * setInfPile fills the per-part diameters through setDiameter, works out the pile shape and passes
 * the bar data to setPileBar. setPileBar writes the main bar, hoop and material numbers into the
 * three bar records. Every three-slot array here uses slot 0 for the top part, slot 1 for the
 * bottom part and slot 2 for the center part, the same order as the lengths in onDo. The bar
 * records are registered through ModelMng first, so the numbers it returns can be stored in the
 * section record, which is registered last.
 */
using System;
using System.Linq;
using StbSeq.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using AspDataBase.Model;

namespace StbSeq.Seq
{
    /// <summary>
    /// 杭部材情報（RC)のデータをASPDBに登録するクラス
    /// </summary>
    public class StbSeqCreateModelSectionPileRC : StbSeqCreateModelAbst
    {

        /// <summary>
        /// Pile shape classes that decide how bar data is spread over the three parts. setInfPile
        /// picks one from whichever shape object of the concrete data is non-null.
        /// </summary>
        enum PileFigure
        {
            Straight,
            ExtendedFoot,
            ExtendedTop,
            ExtendedTopFoot
        }
        /// <summary>
        /// Builds the records in a fixed order: concrete material, then the bar data and diameters,
        /// then the section, and finally registration. It always returns true, because blnResult is
        /// never changed. Any failure shows up only as an exception thrown from a call.
        /// </summary>
        protected override bool onDo()
        {
            bool blnResult = true;

            //杭部材情報（RC）
            StbInfSectionPile infSectionPile = SectionInf as StbInfSectionPile;
            // The section model must be a StbSecPile_RC. Otherwise the as cast gives null and the
            // next member access throws NullReferenceException.
            StbSecPile_RC secRC = infSectionPile.SectionModel as StbSecPile_RC;

            //DB092_コンクリート材料
            addConcreteMaterialModel(null, secRC.ConcreteStrength, AspModelAbst.TypeMember.Pile);

            //DB092_杭鉄筋情報
            Db092_AspModelFoundationBarPile[] aryBarModelPile = new Db092_AspModelFoundationBarPile[3];
            // Filled by setInfPile in the order top, bottom, center. If the concrete data has no
            // shape object set, all three stay 0.
            int[] iDiam = new int[3];//直径
            // All three bar records get the same cover, cast to int, which drops the fraction
            // (65.5 becomes 65).
            for (int i = 0; i < 3; i++)
            {
                aryBarModelPile[i] = new Db092_AspModelFoundationBarPile();
                aryBarModelPile[i].CoverThick = (int)(secRC.CoverDepth);
            }
            // Must run before the loop below, because it fills iDiam and the rebar fields that the
            // loop and the registration calls depend on.
            setInfPile(secRC.BarArrangement, aryBarModelPile, secRC.Concrete, iDiam);

            //DB091_杭部材情報
            Db091_AspModelSectionPile aspSectionPile = new Db091_AspModelSectionPile();
            aspSectionPile.No = infSectionPile.AspEachSectionNo;
            aspSectionPile.ConstructMethod = 1;//ASPの製造方法-鋳造
            aspSectionPile.Kind = 1;//ASPの断面形状-円形断面

            // Lengths are truncated to int and stored in the order top, bottom, center, matching
            // the diameter and bar record slots.
            aspSectionPile.LengthArray[0] = (int)(infSectionPile.TopLength);
            aspSectionPile.LengthArray[1] = (int)(infSectionPile.BottomLength);
            aspSectionPile.LengthArray[2] = (int)(infSectionPile.CenterLength);
            // The outer diameter comes from slot 1, the bottom part. With an enlarged foot, axis
            // 1000 and foot 1500, iDiam is {1000, 1500, 1000} and this stores 1500. A straight
            // pile of 1200 stores 1200.
            aspSectionPile.DataArray[0] = iDiam[1];//外径
            // The level's sign is flipped before truncation, so a level of -3000.0 is stored as
            // 3000.
            aspSectionPile.DataArray[1] = (int)(-infSectionPile.Level);
            aspSectionPile.DataArray[2] = 0;//壁厚
            // Copies each part's diameter into its bar record before the records go to AddModel.
            // Joint counts are set to zero for every part.
            for (int i = 0; i < 3; i++)
            {
                aryBarModelPile[i].Diameter = iDiam[i];
                aspSectionPile.BarPartNoArray[i] = aryBarModelPile[i].No;
                aspSectionPile.JointCountArray[i] = 0;
            }
            // Bar records are registered in slot order, and the section keeps the numbers AddModel
            // returns. The section is registered only after this, so the numbers it refers to
            // already exist.
            aspSectionPile.BarPartNoArray[0] = ModelMng.AddModel(aryBarModelPile[0]);
            aspSectionPile.BarPartNoArray[1] = ModelMng.AddModel(aryBarModelPile[1]);
            aspSectionPile.BarPartNoArray[2] = ModelMng.AddModel(aryBarModelPile[2]);
            ModelMng.AddModel(aspSectionPile);

            return blnResult;
        }

        /// <summary>
        /// Writes main bar, hoop and material numbers into the three bar records. An empty list
        /// returns at once and leaves those fields at their defaults. The runtime type of the first
        /// entry picks one of three layouts: a single description, separate top and bottom entries,
        /// or separate top, center and bottom entries. A type that matches none of these leaves the
        /// records untouched.
        /// </summary>
        private void setPileBar(StbLstBarPile lstBarInf, PileFigure figPile, Db092_AspModelFoundationBarPile[] aryPartBarPile)
        {
            //杭形状種別に係らず、鉄筋径、鉄筋配筋情報で登録してよいか確認する
            if (lstBarInf.Count < 1)
            {
                return;
            }

            // The first entry decides for the whole list. Each foreach below casts every element
            // to that type, so a list of mixed types would throw InvalidCastException.
            Type boxBarType = lstBarInf.First().GetType();

            switch (figPile)
            {
                case PileFigure.Straight:
                case PileFigure.ExtendedFoot:
                case PileFigure.ExtendedTopFoot:
                    // A single description applies to the whole pile. Its bar and hoop materials
                    // are registered once and the same numbers are copied into all three records.
                    // The data is read through lstBarInf.Same, not from the first element.
                    if (boxBarType == typeof(StbSecPile_Same))
                    {
                        StbSecPile_Same infBar = lstBarInf.Same;
                        int iMainNo = addBarMaterialModel(infBar.MainCircumferenceD, infBar.MainCircumferenceStrength, 1);
                        int iMainNum = infBar.MainCircumferenceCount;
                        int iBandNo = addBarMaterialModel(infBar.BandD, infBar.BandStrength, 1);
                        int iMainMaterial = getNoMaterialBarPile(infBar.MainCircumferenceStrength);
                        int iBandMaterial = getNoMaterialBarPile(infBar.BandStrength);
                        double dBandPitch = infBar.BandPitch;

                        foreach (var modelPile in aryPartBarPile)
                        {
                            modelPile.MainRebarNo = iMainNo;
                            modelPile.MainRebarCount = iMainNum;
                            modelPile.HoopRebarNo = iBandNo;
                            // The pitch is truncated to int, so 150.0 becomes 150 and 97.8 becomes
                            // 97.
                            modelPile.HoopPitch = (int)(dBandPitch);

                            modelPile.MainRebarMaterialNo = iMainMaterial;
                            modelPile.HoopRebarMaterialNo = iBandMaterial;
                        }
                    }
                    else if (boxBarType == typeof(StbSecPile_Top_Bottom))
                    {
                        // Two-part layout for these shapes. TOP fills slot 0, and BOTTOM fills
                        // both slot 1 and slot 2, so the center part takes the bottom bars.
                        // Entries with any other position are skipped. If a position appears
                        // twice, the later entry overwrites the earlier one.
                        foreach (StbSecPile_Top_Bottom infBar in lstBarInf)
                        {
                            if (infBar.Position == StbSecPile_Top_Bottom.EnumBarPileTopBottomPosition.TOP)
                            {
                                // addBarMaterialModel is called separately for each field and each
                                // slot, so the same diameter and grade are passed again for every
                                // slot filled.
                                aryPartBarPile[0].MainRebarNo = addBarMaterialModel(infBar.MainCircumferenceD, infBar.MainCircumferenceStrength, 1);
                                aryPartBarPile[0].MainRebarCount = infBar.MainCircumferenceCount;
                                aryPartBarPile[0].HoopRebarNo = addBarMaterialModel(infBar.BandD, infBar.BandStrength, 1);
                                aryPartBarPile[0].HoopPitch = (int)(infBar.BandPitch);

                                aryPartBarPile[0].MainRebarMaterialNo = getNoMaterialBarPile(infBar.MainCircumferenceStrength);
                                aryPartBarPile[0].HoopRebarMaterialNo = getNoMaterialBarPile(infBar.BandStrength);
                            }
                            else if (infBar.Position == StbSecPile_Top_Bottom.EnumBarPileTopBottomPosition.BOTTOM)
                            {
                                aryPartBarPile[1].MainRebarNo = addBarMaterialModel(infBar.MainCircumferenceD, infBar.MainCircumferenceStrength, 1);
                                aryPartBarPile[1].MainRebarCount = infBar.MainCircumferenceCount;
                                aryPartBarPile[1].HoopRebarNo = addBarMaterialModel(infBar.BandD, infBar.BandStrength, 1);
                                aryPartBarPile[1].HoopPitch = (int)(infBar.BandPitch);

                                aryPartBarPile[1].MainRebarMaterialNo = getNoMaterialBarPile(infBar.MainCircumferenceStrength);
                                aryPartBarPile[1].HoopRebarMaterialNo = getNoMaterialBarPile(infBar.BandStrength);

                                aryPartBarPile[2].MainRebarNo = addBarMaterialModel(infBar.MainCircumferenceD, infBar.MainCircumferenceStrength, 1);
                                aryPartBarPile[2].MainRebarCount = infBar.MainCircumferenceCount;
                                aryPartBarPile[2].HoopRebarNo = addBarMaterialModel(infBar.BandD, infBar.BandStrength, 1);
                                aryPartBarPile[2].HoopPitch = (int)(infBar.BandPitch);

                                aryPartBarPile[2].MainRebarMaterialNo = getNoMaterialBarPile(infBar.MainCircumferenceStrength);
                                aryPartBarPile[2].HoopRebarMaterialNo = getNoMaterialBarPile(infBar.BandStrength);
                            }
                        }
                    }
                    else if (boxBarType == typeof(StbSecPile_Top_Center_Bottom))
                    {
                        // Three-part layout: each position maps to its own slot, with TOP to 0,
                        // BOTTOM to 1 and CENTER to 2. A position missing from the list leaves
                        // that slot's rebar fields unset.
                        foreach (StbSecPile_Top_Center_Bottom infBar in lstBarInf)
                        {
                            if (infBar.Position == StbSecPile_Top_Center_Bottom.EnumBarPileTopCenterBottomPoition.TOP)
                            {
                                aryPartBarPile[0].MainRebarNo = addBarMaterialModel(infBar.MainCircumferenceD, infBar.MainCircumferenceStrength, 1);
                                aryPartBarPile[0].MainRebarCount = infBar.MainCircumferenceCount;
                                aryPartBarPile[0].HoopRebarNo = addBarMaterialModel(infBar.BandD, infBar.BandStrength, 1);
                                aryPartBarPile[0].HoopPitch = (int)(infBar.BandPitch);

                                aryPartBarPile[0].MainRebarMaterialNo = getNoMaterialBarPile(infBar.MainCircumferenceStrength);
                                aryPartBarPile[0].HoopRebarMaterialNo = getNoMaterialBarPile(infBar.BandStrength);
                            }
                            else if (infBar.Position == StbSecPile_Top_Center_Bottom.EnumBarPileTopCenterBottomPoition.BOTTOM)
                            {
                                aryPartBarPile[1].MainRebarNo = addBarMaterialModel(infBar.MainCircumferenceD, infBar.MainCircumferenceStrength, 1);
                                aryPartBarPile[1].MainRebarCount = infBar.MainCircumferenceCount;
                                aryPartBarPile[1].HoopRebarNo = addBarMaterialModel(infBar.BandD, infBar.BandStrength, 1);
                                aryPartBarPile[1].HoopPitch = (int)(infBar.BandPitch);

                                aryPartBarPile[1].MainRebarMaterialNo = getNoMaterialBarPile(infBar.MainCircumferenceStrength);
                                aryPartBarPile[1].HoopRebarMaterialNo = getNoMaterialBarPile(infBar.BandStrength);
                            }
                            else if (infBar.Position == StbSecPile_Top_Center_Bottom.EnumBarPileTopCenterBottomPoition.CENTER)
                            {
                                aryPartBarPile[2].MainRebarNo = addBarMaterialModel(infBar.MainCircumferenceD, infBar.MainCircumferenceStrength, 1);
                                aryPartBarPile[2].MainRebarCount = infBar.MainCircumferenceCount;
                                aryPartBarPile[2].HoopRebarNo = addBarMaterialModel(infBar.BandD, infBar.BandStrength, 1);
                                aryPartBarPile[2].HoopPitch = (int)(infBar.BandPitch);

                                aryPartBarPile[2].MainRebarMaterialNo = getNoMaterialBarPile(infBar.MainCircumferenceStrength);
                                aryPartBarPile[2].HoopRebarMaterialNo = getNoMaterialBarPile(infBar.BandStrength);
                            }
                        }
                    }
                    break;
                // For an enlarged top, the single-description and three-part layouts match the
                // other shapes. Only the two-part layout spreads differently.
                case PileFigure.ExtendedTop:
                    if (boxBarType == typeof(StbSecPile_Same))
                    {
                        StbSecPile_Same infBar = lstBarInf.Same;
                        int iMainNo = addBarMaterialModel(infBar.MainCircumferenceD, infBar.MainCircumferenceStrength, 1);
                        int iMainNum = infBar.MainCircumferenceCount;
                        int iBandNo = addBarMaterialModel(infBar.BandD, infBar.BandStrength, 1);
                        int iMainMaterial = getNoMaterialBarPile(infBar.MainCircumferenceStrength);
                        int iBandMaterial = getNoMaterialBarPile(infBar.BandStrength);
                        double dBandPitch = infBar.BandPitch;

                        foreach (var modelPile in aryPartBarPile)
                        {
                            modelPile.MainRebarNo = iMainNo;
                            modelPile.MainRebarCount = iMainNum;
                            modelPile.HoopRebarNo = iBandNo;
                            modelPile.HoopPitch = (int)(dBandPitch);

                            modelPile.MainRebarMaterialNo = iMainMaterial;
                            modelPile.HoopRebarMaterialNo = iBandMaterial;
                        }
                    }
                    else if (boxBarType == typeof(StbSecPile_Top_Bottom))
                    {
                        // Here TOP fills slot 0 and slot 2, so the center part takes the top bars,
                        // and BOTTOM fills only slot 1. With TOP at 12 bars and BOTTOM at 8, the
                        // main bar counts become {12, 8, 12}; the other shapes give {12, 8, 8}.
                        foreach (StbSecPile_Top_Bottom infBar in lstBarInf)
                        {
                            if (infBar.Position == StbSecPile_Top_Bottom.EnumBarPileTopBottomPosition.TOP)
                            {
                                aryPartBarPile[0].MainRebarNo = addBarMaterialModel(infBar.MainCircumferenceD, infBar.MainCircumferenceStrength, 1);
                                aryPartBarPile[0].MainRebarCount = infBar.MainCircumferenceCount;
                                aryPartBarPile[0].HoopRebarNo = addBarMaterialModel(infBar.BandD, infBar.BandStrength, 1);
                                aryPartBarPile[0].HoopPitch = (int)(infBar.BandPitch);

                                // Slot 2 assignments are interleaved with slot 0's material
                                // numbers. Each assignment sets a separate field from the same
                                // entry, so the order does not change the result.
                                aryPartBarPile[2].MainRebarNo = addBarMaterialModel(infBar.MainCircumferenceD, infBar.MainCircumferenceStrength, 1);
                                aryPartBarPile[0].MainRebarMaterialNo = getNoMaterialBarPile(infBar.MainCircumferenceStrength);
                                aryPartBarPile[0].HoopRebarMaterialNo = getNoMaterialBarPile(infBar.BandStrength);

                                aryPartBarPile[2].MainRebarCount = infBar.MainCircumferenceCount;
                                aryPartBarPile[2].HoopRebarNo = addBarMaterialModel(infBar.BandD, infBar.BandStrength, 1);
                                aryPartBarPile[2].HoopPitch = (int)(infBar.BandPitch);

                                aryPartBarPile[2].MainRebarMaterialNo = getNoMaterialBarPile(infBar.MainCircumferenceStrength);
                                aryPartBarPile[2].HoopRebarMaterialNo = getNoMaterialBarPile(infBar.BandStrength);
                            }
                            else if (infBar.Position == StbSecPile_Top_Bottom.EnumBarPileTopBottomPosition.BOTTOM)
                            {
                                aryPartBarPile[1].MainRebarNo = addBarMaterialModel(infBar.MainCircumferenceD, infBar.MainCircumferenceStrength, 1);
                                aryPartBarPile[1].MainRebarCount = infBar.MainCircumferenceCount;
                                aryPartBarPile[1].HoopRebarNo = addBarMaterialModel(infBar.BandD, infBar.BandStrength, 1);
                                aryPartBarPile[1].HoopPitch = (int)(infBar.BandPitch);

                                aryPartBarPile[1].MainRebarMaterialNo = getNoMaterialBarPile(infBar.MainCircumferenceStrength);
                                aryPartBarPile[1].HoopRebarMaterialNo = getNoMaterialBarPile(infBar.BandStrength);
                            }
                        }
                    }
                    else if (boxBarType == typeof(StbSecPile_Top_Center_Bottom))
                    {
                        foreach (StbSecPile_Top_Center_Bottom infBar in lstBarInf)
                        {
                            if (infBar.Position == StbSecPile_Top_Center_Bottom.EnumBarPileTopCenterBottomPoition.TOP)
                            {
                                aryPartBarPile[0].MainRebarNo = addBarMaterialModel(infBar.MainCircumferenceD, infBar.MainCircumferenceStrength, 1);
                                aryPartBarPile[0].MainRebarCount = infBar.MainCircumferenceCount;
                                aryPartBarPile[0].HoopRebarNo = addBarMaterialModel(infBar.BandD, infBar.BandStrength, 1);
                                aryPartBarPile[0].HoopPitch = (int)(infBar.BandPitch);

                                aryPartBarPile[0].MainRebarMaterialNo = getNoMaterialBarPile(infBar.MainCircumferenceStrength);
                                aryPartBarPile[0].HoopRebarMaterialNo = getNoMaterialBarPile(infBar.BandStrength);
                            }
                            else if (infBar.Position == StbSecPile_Top_Center_Bottom.EnumBarPileTopCenterBottomPoition.BOTTOM)
                            {
                                aryPartBarPile[1].MainRebarNo = addBarMaterialModel(infBar.MainCircumferenceD, infBar.MainCircumferenceStrength, 1);
                                aryPartBarPile[1].MainRebarCount = infBar.MainCircumferenceCount;
                                aryPartBarPile[1].HoopRebarNo = addBarMaterialModel(infBar.BandD, infBar.BandStrength, 1);
                                aryPartBarPile[1].HoopPitch = (int)(infBar.BandPitch);

                                aryPartBarPile[1].MainRebarMaterialNo = getNoMaterialBarPile(infBar.MainCircumferenceStrength);
                                aryPartBarPile[1].HoopRebarMaterialNo = getNoMaterialBarPile(infBar.BandStrength);
                            }
                            else if (infBar.Position == StbSecPile_Top_Center_Bottom.EnumBarPileTopCenterBottomPoition.CENTER)
                            {
                                aryPartBarPile[2].MainRebarNo = addBarMaterialModel(infBar.MainCircumferenceD, infBar.MainCircumferenceStrength, 1);
                                aryPartBarPile[2].MainRebarCount = infBar.MainCircumferenceCount;
                                aryPartBarPile[2].HoopRebarNo = addBarMaterialModel(infBar.BandD, infBar.BandStrength, 1);
                                aryPartBarPile[2].HoopPitch = (int)(infBar.BandPitch);

                                aryPartBarPile[2].MainRebarMaterialNo = getNoMaterialBarPile(infBar.MainCircumferenceStrength);
                                aryPartBarPile[2].HoopRebarMaterialNo = getNoMaterialBarPile(infBar.BandStrength);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills the top, bottom and center diameters from the first non-null shape, checked in the
        /// order Straight, ExFt, ExTop, ExTopFoot. Each value is truncated to int. If none is set,
        /// the array is left as the caller passed it.
        /// </summary>
        private void setDiameter(StbMngSecConcretePile mngConcrete, int[] aryDiameter)
        {
            if (mngConcrete.Straight != null)//ストレート
            {
                int iDiameter = (int)(mngConcrete.Straight.Diameter);
                aryDiameter[0] = iDiameter;
                aryDiameter[1] = iDiameter;
                aryDiameter[2] = iDiameter;
                return;
            }
            else if (mngConcrete.ExFt != null)//拡大ト根部
            {
                // An enlarged foot widens only the bottom slot. The top and center take the shaft
                // diameter, for example {1000, 1500, 1000}.
                aryDiameter[0] = (int)(mngConcrete.ExFt.AxisDiameter);
                aryDiameter[1] = (int)(mngConcrete.ExFt.ExFtDiameter);
                aryDiameter[2] = (int)(mngConcrete.ExFt.AxisDiameter);
                return;
            }
            else if (mngConcrete.ExTop != null)//拡大ト部
            {
                // An enlarged top widens only the top slot. The bottom and center take the shaft
                // diameter, for example {1400, 1000, 1000}.
                aryDiameter[0] = (int)(mngConcrete.ExTop.ExTopDiameter);
                aryDiameter[1] = (int)(mngConcrete.ExTop.AxisDiameter);
                aryDiameter[2] = (int)(mngConcrete.ExTop.AxisDiameter);
                return;
            }
            else if (mngConcrete.ExTopFoot != null)//拡大ト根部
            {
                // With both ends enlarged, each slot can differ: top, foot, then shaft, for
                // example {1400, 1500, 1000}.
                aryDiameter[0] = (int)(mngConcrete.ExTopFoot.ExTopDiameter);
                aryDiameter[1] = (int)(mngConcrete.ExTopFoot.ExFtDiameter);
                aryDiameter[2] = (int)(mngConcrete.ExTopFoot.AxisDiameter);
                return;
            }
            return;
        }
        /// <summary>
        /// Sets the diameters first, then picks the shape, then the bars. The diameters don't
        /// depend on the shape here, so the first two steps do not rely on each other, but both
        /// finish before setPileBar runs.
        /// </summary>
        private void setInfPile(StbLstBarPile lstBarInf, Db092_AspModelFoundationBarPile[] aryPartBarPile, StbMngSecConcretePile mngConcrete, int[] aryDiameter)
        {
            //杭径情報
            setDiameter(mngConcrete, aryDiameter);

            // The shape checks ExFt, ExTop and ExTopFoot in that order and keeps Straight when
            // none matches. That includes the case where no shape object is set, so setPileBar
            // still runs with the straight layout.
            PileFigure eFigType = PileFigure.Straight;
            if (mngConcrete.ExFt != null)
            {
                eFigType = PileFigure.ExtendedFoot;
            }
            else if (mngConcrete.ExTop != null)
            {
                eFigType = PileFigure.ExtendedTop;
            }
            else if (mngConcrete.ExTopFoot != null)
            {
                eFigType = PileFigure.ExtendedTopFoot;
            }

            setPileBar(lstBarInf, eFigType, aryPartBarPile);
            return;
        }
        /// <summary>
        /// Maps a bar grade name to a material number. The match is exact and case-sensitive, so
        /// "SD345" gives 7 but "sd345" gives 1. An unlisted, empty or null string also gives 1,
        /// because a string switch on null matches no case and there is no default branch.
        /// </summary>
        private int getNoMaterialBarPile(string strMaterial)
        {
            int iNo = 1;

            switch (strMaterial)
            {
                case "SRR235":
                    iNo = 2;
                    break;
                case "SR295":
                    iNo = 3;
                    break;
                case "SDR235":
                    iNo = 4;
                    break;
                case "SD295A":
                    iNo = 5;
                    break;
                case "SD295B":
                    iNo = 6;
                    break;
                case "SD345":
                    iNo = 7;
                    break;
                case "SD390":
                    iNo = 8;
                    break;
                case "SD490":
                    iNo = 9;
                    break;
                case "SD590":
                    iNo = 10;
                    break;
                case "SBPD1275":
                    iNo = 11;
                    break;
                case "SBPDN1275":
                    iNo = 12;
                    break;
            }
            return iNo;
        }
    }
}
