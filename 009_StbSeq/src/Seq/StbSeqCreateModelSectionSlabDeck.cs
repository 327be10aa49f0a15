/*
 * Converts a deck slab section into two slab bar records, for Direction 0 and 1, and one slab
 * section record that links them. setBarInf maps the three input bar layouts (standard, one-way
 * and two-way) onto one array of 12 slots. Slots 0 to 5 feed Direction 0 and slots 6 to 11 feed
 * Direction 1. Each slot goes through addBarMaterialModelEx, which returns two numbers that are
 * stored in adjacent entries. The bar records are added before the section record so that their
 * numbers can be placed in BarNoArray.
 */
using System;
using System.Linq;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using AspDataBase.Model;


namespace StbSeq.Seq
{
    class StbSeqCreateModelSectionSlabDeck: StbSeqCreateModelAbst
    {

        protected override bool onDo()
        {
            bool IsOK = true;

            // StbModel must be a StbSecSlab_Deck; otherwise this is null and the next read throws.
            StbSecSlab_Deck pStbSecSlab = this.StbModel as StbSecSlab_Deck;
            Db080_AspModelSectionSlab SecSlabAsp = new Db080_AspModelSectionSlab();
            Db081_AspModelSectionSlabBar[] BarAsp = new Db081_AspModelSectionSlabBar[2]{new Db081_AspModelSectionSlabBar(),new Db081_AspModelSectionSlabBar()};

            string sConcreteName = pStbSecSlab.ConcreteStrength;
            // When the slab gives no concrete strength, the strength from the common section of
            // the input model is used.
            if (sConcreteName == null) { sConcreteName = this.ModelMng.StBridgeMngModel.Root_StbCommon.ConcreteStrentgh; }
            // The concrete material is registered with a null floor and the Slab member type.
            this.addConcreteMaterialModel(null, sConcreteName, AspModelAbst.TypeMember.Slab);


            StbLstBar stbBars = pStbSecSlab.BarArrangement;
            // Slot layout within each group of six: 0 is top COLUMN, 1 is top MID_CENTER, 2 is top
            // MID_END, 3 is bottom COLUMN, 4 is bottom MID_CENTER, 5 is bottom MID_END. SHORT
            // fills 0 to 5 and LONG fills 6 to 11. Every slot must be filled, because a null slot
            // throws when BarD is read below.
            AbstStbInfBar[] BarInf = new AbstStbInfBar[12];
            //End1
            this.setBarInf(stbBars, BarInf);

                      
            BarAsp[0].Direction = 0;

            int[] iAryBar = null;
            // The End arrays take slots 0 and 3, the Center arrays take 1 and 4, and the Column
            // arrays take 2 and 5. Material entries 0 and 1 and pitch entry 0 come from the top
            // slot; material entries 2 and 3 and pitch entry 1 come from the bottom slot.
            iAryBar = this.addBarMaterialModelEx(BarInf[0].BarD, BarInf[0].BarStrength, 1);
            BarAsp[0].EndBarMaterialNoArray[0] = iAryBar[0];
            BarAsp[0].EndBarMaterialNoArray[1] = iAryBar[1];
            // Pitch is truncated to int, so 200.5 becomes 200.
            BarAsp[0].EndPitchArray[0] = (int)BarInf[0].BarPitch;

            iAryBar = this.addBarMaterialModelEx(BarInf[3].BarD, BarInf[3].BarStrength, 1);
            BarAsp[0].EndBarMaterialNoArray[2] = iAryBar[0];
            BarAsp[0].EndBarMaterialNoArray[3] = iAryBar[1];
            BarAsp[0].EndPitchArray[1] = (int)BarInf[3].BarPitch;


            iAryBar = this.addBarMaterialModelEx(BarInf[1].BarD, BarInf[1].BarStrength, 1);
            BarAsp[0].CenterBarMaterialNoArray[0] = iAryBar[0];
            BarAsp[0].CenterBarMaterialNoArray[1] = iAryBar[1];
            BarAsp[0].CenterPitchArray[0] = (int)BarInf[1].BarPitch;

            iAryBar = this.addBarMaterialModelEx(BarInf[4].BarD, BarInf[4].BarStrength, 1);
            BarAsp[0].CenterBarMaterialNoArray[2] = iAryBar[0];
            BarAsp[0].CenterBarMaterialNoArray[3] = iAryBar[1];
            BarAsp[0].CenterPitchArray[1] = (int)BarInf[4].BarPitch;


            iAryBar = this.addBarMaterialModelEx(BarInf[2].BarD, BarInf[2].BarStrength, 1);
            BarAsp[0].ColumnBarMaterialNoArray[0] = iAryBar[0];
            BarAsp[0].ColumnBarMaterialNoArray[1] = iAryBar[1];
            BarAsp[0].ColumnPitchArray[0] = (int)BarInf[2].BarPitch;

            iAryBar = this.addBarMaterialModelEx(BarInf[5].BarD, BarInf[5].BarStrength, 1);
            BarAsp[0].ColumnBarMaterialNoArray[2] = iAryBar[0];
            BarAsp[0].ColumnBarMaterialNoArray[3] = iAryBar[1];
            BarAsp[0].ColumnPitchArray[1] = (int)BarInf[5].BarPitch;

            //End2
            BarAsp[1].Direction = 1;

            iAryBar = this.addBarMaterialModelEx(BarInf[6].BarD, BarInf[6].BarStrength, 1);
            BarAsp[1].EndBarMaterialNoArray[0] = iAryBar[0];
            BarAsp[1].EndBarMaterialNoArray[1] = iAryBar[1];
            BarAsp[1].EndPitchArray[0] = (int)BarInf[6].BarPitch;

            iAryBar = this.addBarMaterialModelEx(BarInf[9].BarD, BarInf[9].BarStrength, 1);
            BarAsp[1].EndBarMaterialNoArray[2] = iAryBar[0];
            BarAsp[1].EndBarMaterialNoArray[3] = iAryBar[1];
            BarAsp[1].EndPitchArray[1] = (int)BarInf[9].BarPitch;


            iAryBar = this.addBarMaterialModelEx(BarInf[7].BarD, BarInf[7].BarStrength, 1);
            BarAsp[1].CenterBarMaterialNoArray[0] = iAryBar[0];
            BarAsp[1].CenterBarMaterialNoArray[1] = iAryBar[1];
            BarAsp[1].CenterPitchArray[0] = (int)BarInf[7].BarPitch;

            iAryBar = this.addBarMaterialModelEx(BarInf[10].BarD, BarInf[10].BarStrength, 1);
            BarAsp[1].CenterBarMaterialNoArray[2] = iAryBar[0];
            BarAsp[1].CenterBarMaterialNoArray[3] = iAryBar[1];
            BarAsp[1].CenterPitchArray[1] = (int)BarInf[10].BarPitch;


            iAryBar = this.addBarMaterialModelEx(BarInf[8].BarD, BarInf[8].BarStrength, 1);
            BarAsp[1].ColumnBarMaterialNoArray[0] = iAryBar[0];
            BarAsp[1].ColumnBarMaterialNoArray[1] = iAryBar[1];
            BarAsp[1].ColumnPitchArray[0] = (int)BarInf[8].BarPitch;

            iAryBar = this.addBarMaterialModelEx(BarInf[11].BarD, BarInf[11].BarStrength, 1);
            BarAsp[1].ColumnBarMaterialNoArray[2] = iAryBar[0];
            BarAsp[1].ColumnBarMaterialNoArray[3] = iAryBar[1];
            BarAsp[1].ColumnPitchArray[1] = (int)BarInf[11].BarPitch;


            // The bar records are added through addModel, and the returned numbers tie them to
            // this section.
            SecSlabAsp.BarNoArray[0] = this.addModel(BarAsp[0]);
            SecSlabAsp.BarNoArray[1] = this.addModel(BarAsp[1]);

            SecSlabAsp.No = this.SectionInf.AspEachSectionNo;
            SecSlabAsp.BarLayoutType = 0;
            // Both thickness entries hold the same ConcreteDepth. CoverArray[0] takes the bottom
            // cover and CoverArray[1] the top cover.
            SecSlabAsp.ThickArray[0] = (int)pStbSecSlab.ConcreteDepth;
            SecSlabAsp.ThickArray[1] = SecSlabAsp.ThickArray[0];
            SecSlabAsp.CoverArray[0] = (int)pStbSecSlab.BottomCoverDepth;
            SecSlabAsp.CoverArray[1] = (int)pStbSecSlab.TopCoverDepth;

            this.ModelMng.AddModel(SecSlabAsp);
            

            // IsOK is never changed, so this returns true.
            return IsOK;
        }



        /// <summary>
        /// Fills the 12-slot array from the bar list. The layout is chosen by the exact runtime
        /// type of the first element. First() throws on an empty list. An element of a different
        /// type causes an InvalidCastException in the foreach. A type that is none of the three
        /// leaves every slot null. When a position repeats, the later entry overwrites the earlier
        /// one.
        /// </summary>
        private void setBarInf(StbLstBar lstInfBarStb, AbstStbInfBar[] aryInfBarStb)
        {
            Type tpInfBar = lstInfBarStb.First().GetType();

            if (tpInfBar == typeof(StbSecStandard_Slab))
            {
                // A standard slab needs all twelve positions, one for each slot. A missing
                // position leaves its slot null.
                foreach (StbSecStandard_Slab secInfBarSt     in     lstInfBarStb)
                {
                    if (    secInfBarSt.Position   ==   StbSecStandard_Slab.EnumPosition.SHORT_TOP_COLUMN)
                    {
                        aryInfBarStb[0] = secInfBarSt;
                    }
                    else if ( secInfBarSt.Position == StbSecStandard_Slab.EnumPosition.SHORT_TOP_MID_CENTER)
                    {
                        aryInfBarStb[1] = secInfBarSt;
                    }
                    else if ( secInfBarSt.Position == StbSecStandard_Slab.EnumPosition.SHORT_TOP_MID_END)
                    {
                        aryInfBarStb[2] = secInfBarSt;
                    }
                    else if ( secInfBarSt.Position == StbSecStandard_Slab.EnumPosition.SHORT_BOTTOM_COLUMN)
                    {
                        aryInfBarStb[3] = secInfBarSt;
                    }
                    else if (secInfBarSt.Position == StbSecStandard_Slab.EnumPosition.SHORT_BOTTOM_MID_CENTER)
                    {
                        aryInfBarStb[4] = secInfBarSt;
                    }
                    else if ( secInfBarSt.Position == StbSecStandard_Slab.EnumPosition.SHORT_BOTTOM_MID_END)
                    {
                        aryInfBarStb[5] = secInfBarSt;
                    }
                    else if (secInfBarSt.Position == StbSecStandard_Slab.EnumPosition.LONG_TOP_COLUMN)
                    {
                        aryInfBarStb[6] = secInfBarSt;
                    }
                    else if (secInfBarSt.Position == StbSecStandard_Slab.EnumPosition.LONG_TOP_MID_CENTER)
                    {
                        aryInfBarStb[7] = secInfBarSt;
                    }
                    else if (secInfBarSt.Position == StbSecStandard_Slab.EnumPosition.LONG_TOP_MID_END)
                    {
                        aryInfBarStb[8] = secInfBarSt;
                    }
                    else if (secInfBarSt.Position == StbSecStandard_Slab.EnumPosition.LONG_BOTTOM_COLUMN)
                    {
                        aryInfBarStb[9] = secInfBarSt;
                    }
                    else if (secInfBarSt.Position == StbSecStandard_Slab.EnumPosition.LONG_BOTTOM_MID_CENTER)
                    {
                        aryInfBarStb[10] = secInfBarSt;
                    }
                    else if (secInfBarSt.Position == StbSecStandard_Slab.EnumPosition.LONG_BOTTOM_MID_END)
                    {
                        aryInfBarStb[11] = secInfBarSt;
                    }
                }
            }
            else if (tpInfBar == typeof(StbSec1Way_Slab))
            {
                foreach (StbSec1Way_Slab secInfBarSt in lstInfBarStb)
                {
                    // A one-way slab has one entry per bar group. Each entry fills all three slots
                    // of its group (column, mid-centre and mid-end), so End, Center and Column get
                    // the same bar. Any other position is ignored.
                    if (secInfBarSt.Position == StbSec1Way_Slab.EnumPosBarSlab1Way.MAIN_TOP)
                    {
                        aryInfBarStb[0] = secInfBarSt;
                        aryInfBarStb[1] = secInfBarSt;
                        aryInfBarStb[2] = secInfBarSt;
                    }
                    else if (secInfBarSt.Position == StbSec1Way_Slab.EnumPosBarSlab1Way.MAIN_BOTTOM)
                    {
                        aryInfBarStb[3] = secInfBarSt;
                        aryInfBarStb[4] = secInfBarSt;
                        aryInfBarStb[5] = secInfBarSt;
                    }
                    else if (secInfBarSt.Position == StbSec1Way_Slab.EnumPosBarSlab1Way.TRANSVERS_TOP)
                    {
                        aryInfBarStb[6] = secInfBarSt;
                        aryInfBarStb[7] = secInfBarSt;
                        aryInfBarStb[8] = secInfBarSt;
                    }
                    else if (secInfBarSt.Position == StbSec1Way_Slab.EnumPosBarSlab1Way.TRANSVERS_BOTTOM)
                    {
                        aryInfBarStb[9] = secInfBarSt;
                        aryInfBarStb[10] = secInfBarSt;
                        aryInfBarStb[11] = secInfBarSt;
                    }
                    else
                    {
                        //何もしない
                    }
                }
            }
            else if (tpInfBar == typeof(StbSec2Way_Slab))
            {
                foreach (StbSec2Way_Slab secInfBarSt in lstInfBarStb)
                {
                    // A two-way slab is handled like the one-way case: SHORT_TOP and SHORT_BOTTOM
                    // fill slots 0 to 5, and LONG_TOP and LONG_BOTTOM fill slots 6 to 11.
                    if (secInfBarSt.Position == StbSec2Way_Slab.EnumPosBarSlab2Way.SHORT_TOP)
                    {
                        aryInfBarStb[0] = secInfBarSt;
                        aryInfBarStb[1] = secInfBarSt;
                        aryInfBarStb[2] = secInfBarSt;
                    }
                    else if (secInfBarSt.Position == StbSec2Way_Slab.EnumPosBarSlab2Way.SHORT_BOTTOM)
                    {
                        aryInfBarStb[3] = secInfBarSt;
                        aryInfBarStb[4] = secInfBarSt;
                        aryInfBarStb[5] = secInfBarSt;
                    }
                    else if (secInfBarSt.Position == StbSec2Way_Slab.EnumPosBarSlab2Way.LONG_TOP)
                    {
                        aryInfBarStb[6] = secInfBarSt;
                        aryInfBarStb[7] = secInfBarSt;
                        aryInfBarStb[8] = secInfBarSt;
                    }
                    else if (secInfBarSt.Position == StbSec2Way_Slab.EnumPosBarSlab2Way.LONG_BOTTOM)
                    {
                        aryInfBarStb[9] = secInfBarSt;
                        aryInfBarStb[10] = secInfBarSt;
                        aryInfBarStb[11] = secInfBarSt;
                    }
                }
            }
        }
   
    }
}
