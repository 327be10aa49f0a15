/*
 * Converts one reinforced-concrete slab section into output records: a concrete material entry,
 * two bar records (index 0 for direction 0, index 1 for direction 1) and one section record. onDo
 * reads the section from StbModel and uses the common concrete strength when the section gives
 * none. It calls setBarInf to sort the bar arrangement entries into a fixed twelve-slot array.
 * Each filled slot adds a bar material through addBarMaterialModelEx and writes its material
 * numbers and pitch into the End, Center or Column fields of one bar record. Both bar records are
 * added first so their numbers can go into the section record, which then gets thickness, haunch
 * and cover values and is handed to ModelMng.
 */
using System;
using System.Linq;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbSeq.Seq
{
    /// <summary>
    /// Expects StbModel to hold a StbSecSlab_RC and SectionInf to be set before onDo runs. For any
    /// other model type the as-cast gives null, and the first member access on it throws a
    /// NullReferenceException.
    /// </summary>
    public class StbSeqCreateModelSectionSlabRC : StbSeqCreateModelAbst
    {
        /// <summary>
        /// Returns true on every path that completes. A slab with no bar entries still adds both
        /// bar records, with none of their bar fields written, and then adds the section record.
        /// </summary>
        protected override bool onDo()
        {
            bool stmResult = true;
            StbSecSlab_RC stbSecSlabRC = StbModel as StbSecSlab_RC;
            // Filled field by field and added to ModelMng only at the end, after both bar records
            // have been added and numbered.
            AspDataBase.Model.Db080_AspModelSectionSlab aspDb080SectionSlab = new AspDataBase.Model.Db080_AspModelSectionSlab();
            // Index 0 becomes the direction-0 record and index 1 the direction-1 record. Both are
            // added to the model further down whether or not any bar slot is filled.
            AspDataBase.Model.Db081_AspModelSectionSlabBar[] aspArySectionSlabBar = new AspDataBase.Model.Db081_AspModelSectionSlabBar[2] 
            {
                new AspDataBase.Model.Db081_AspModelSectionSlabBar(),
                new AspDataBase.Model.Db081_AspModelSectionSlabBar()
            };

            // Concrete strength
            string concreteMateterialStrength = stbSecSlabRC.ConcreteStrength;
            // Only null triggers the fallback; any non-null strength from the section is passed on
            // unchanged.
            if (concreteMateterialStrength == null)
            {
                concreteMateterialStrength = this.ModelMng.StBridgeMngModel.Root_StbCommon.ConcreteStrentgh;
            }
            // The first argument is null and the member type is Slab. The number this call returns
            // is not kept, so the section record below gets no concrete material number from this
            // step.
            this.addConcreteMaterialModel(null, concreteMateterialStrength, AspDataBase.Model.AspModelAbst.TypeMember.Slab);

            // BarRein
            if ((stbSecSlabRC.BarArrangement).Count > 0)
            {
                // Twelve slots, filled by setBarInf: 0 to 5 are short-side (X) bars and 6 to 11
                // long-side (Y) bars. Within each half, slots 0 to 2 (or 6 to 8) are side 0 (top)
                // and slots 3 to 5 (or 9 to 11) are side 1 (bottom), in the order end, center,
                // column zone.
                StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.AbstStbInfBar[] aryInfBarStb = new AbstStbInfBar[12];
                // Slots with no matching entry stay null. Each null slot is skipped below, which
                // leaves that zone's material numbers and pitch at their defaults.
                setBarInf(stbSecSlabRC.BarArrangement, aryInfBarStb);

                //  X Direction
                aspArySectionSlabBar[0].Direction = 0;
                // Reused for every slot. Each call to addBarMaterialModelEx returns an array whose
                // first two entries are copied into a pair of material-number fields.
                int[] aryMaterialNumber = null;

                // Side 0 Of Dir 0
                if (aryInfBarStb[0] != null)
                {
                    // Slot 0 fills the End fields of the direction-0 record: material numbers go
                    // to EndBarMaterialNoArray entries 0 and 1, and the pitch goes to
                    // EndPitchArray entry 0. The int cast drops any fraction, so a pitch of 150.5
                    // would be stored as 150.
                    aryMaterialNumber = this.addBarMaterialModelEx(aryInfBarStb[0].BarD, aryInfBarStb[0].BarStrength, 1);
                    aspArySectionSlabBar[0].EndBarMaterialNoArray[0] = aryMaterialNumber[0];
                    aspArySectionSlabBar[0].EndBarMaterialNoArray[1] = aryMaterialNumber[1];
                    aspArySectionSlabBar[0].EndPitchArray[0] = (int)aryInfBarStb[0].BarPitch;
                }

                // Side 1 Of Dir 0
                if (aryInfBarStb[3] != null)
                {
                    // Side 1 uses the second half of each pair: material numbers go to entries 2
                    // and 3 and the pitch to entry 1. Slot 3 therefore shares the End arrays with
                    // slot 0.
                    aryMaterialNumber = this.addBarMaterialModelEx(aryInfBarStb[3].BarD, aryInfBarStb[3].BarStrength, 1);
                    aspArySectionSlabBar[0].EndBarMaterialNoArray[2] = aryMaterialNumber[0];
                    aspArySectionSlabBar[0].EndBarMaterialNoArray[3] = aryMaterialNumber[1];
                    aspArySectionSlabBar[0].EndPitchArray[1] = (int)aryInfBarStb[3].BarPitch;
                }

                // Side 0 Of Dir 1
                if (aryInfBarStb[1] != null)
                {
                    // Slot 1 feeds the Center fields. The slot-to-field mapping is fixed in this
                    // method, so reordering the slots in setBarInf changes which zone each bar
                    // lands in.
                    aryMaterialNumber = this.addBarMaterialModelEx(aryInfBarStb[1].BarD, aryInfBarStb[1].BarStrength, 1);
                    aspArySectionSlabBar[0].CenterBarMaterialNoArray[0] = aryMaterialNumber[0];
                    aspArySectionSlabBar[0].CenterBarMaterialNoArray[1] = aryMaterialNumber[1];
                    aspArySectionSlabBar[0].CenterPitchArray[0] = (int)aryInfBarStb[1].BarPitch;
                }

                // Side 1 Of Dir 1
                if (aryInfBarStb[4] != null)
                {
                    aryMaterialNumber = this.addBarMaterialModelEx(aryInfBarStb[4].BarD, aryInfBarStb[4].BarStrength, 1);
                    aspArySectionSlabBar[0].CenterBarMaterialNoArray[2] = aryMaterialNumber[0];
                    aspArySectionSlabBar[0].CenterBarMaterialNoArray[3] = aryMaterialNumber[1];
                    aspArySectionSlabBar[0].CenterPitchArray[1] = (int)aryInfBarStb[4].BarPitch;
                }

                // Side 0 Of Dir 2
                if (aryInfBarStb[2] != null)
                {
                    // Slot 2 feeds the Column fields, and slot 5 fills the second half of the same
                    // arrays below.
                    aryMaterialNumber = this.addBarMaterialModelEx(aryInfBarStb[2].BarD, aryInfBarStb[2].BarStrength, 1);
                    aspArySectionSlabBar[0].ColumnBarMaterialNoArray[0] = aryMaterialNumber[0];
                    aspArySectionSlabBar[0].ColumnBarMaterialNoArray[1] = aryMaterialNumber[1];
                    aspArySectionSlabBar[0].ColumnPitchArray[0] = (int)aryInfBarStb[2].BarPitch;
                }

                // Side 1 Of Dir 2
                if (aryInfBarStb[5] != null)
                {
                    aryMaterialNumber = this.addBarMaterialModelEx(aryInfBarStb[5].BarD, aryInfBarStb[5].BarStrength, 1);
                    aspArySectionSlabBar[0].ColumnBarMaterialNoArray[2] = aryMaterialNumber[0];
                    aspArySectionSlabBar[0].ColumnBarMaterialNoArray[3] = aryMaterialNumber[1];
                    aspArySectionSlabBar[0].ColumnPitchArray[1] = (int)aryInfBarStb[5].BarPitch;
                }

                //  Y Direction
                aspArySectionSlabBar[1].Direction = 1;

                // Side 0 Of Dir 0
                if (aryInfBarStb[6] != null)
                {
                    // The direction-1 record repeats the same pattern with slots shifted by 6.
                    // Slots 6, 7 and 8 fill the End, Center and Column fields for side 0, and
                    // slots 9, 10 and 11 fill them for side 1.
                    aryMaterialNumber = this.addBarMaterialModelEx(aryInfBarStb[6].BarD, aryInfBarStb[6].BarStrength, 1);
                    aspArySectionSlabBar[1].EndBarMaterialNoArray[0] = aryMaterialNumber[0];
                    aspArySectionSlabBar[1].EndBarMaterialNoArray[1] = aryMaterialNumber[1];
                    aspArySectionSlabBar[1].EndPitchArray[0] = (int)aryInfBarStb[6].BarPitch;
                }

                // Side 1 Of Dir 0
                if (aryInfBarStb[9] != null)
                {
                    aryMaterialNumber = this.addBarMaterialModelEx(aryInfBarStb[9].BarD, aryInfBarStb[9].BarStrength, 1);
                    aspArySectionSlabBar[1].EndBarMaterialNoArray[2] = aryMaterialNumber[0];
                    aspArySectionSlabBar[1].EndBarMaterialNoArray[3] = aryMaterialNumber[1];
                    aspArySectionSlabBar[1].EndPitchArray[1] = (int)aryInfBarStb[9].BarPitch;
                }

                // Side 0 Of Dir 1
                if (aryInfBarStb[7] != null)
                {
                    aryMaterialNumber = this.addBarMaterialModelEx(aryInfBarStb[7].BarD, aryInfBarStb[7].BarStrength, 1);
                    aspArySectionSlabBar[1].CenterBarMaterialNoArray[0] = aryMaterialNumber[0];
                    aspArySectionSlabBar[1].CenterBarMaterialNoArray[1] = aryMaterialNumber[1];
                    aspArySectionSlabBar[1].CenterPitchArray[0] = (int)aryInfBarStb[7].BarPitch;
                }

                // Side 1 Of Dir 1
                if (aryInfBarStb[10] != null)
                {
                    aryMaterialNumber = this.addBarMaterialModelEx(aryInfBarStb[10].BarD, aryInfBarStb[10].BarStrength, 1);
                    aspArySectionSlabBar[1].CenterBarMaterialNoArray[2] = aryMaterialNumber[0];
                    aspArySectionSlabBar[1].CenterBarMaterialNoArray[3] = aryMaterialNumber[1];
                    aspArySectionSlabBar[1].CenterPitchArray[1] = (int)aryInfBarStb[10].BarPitch;
                }

                // Side 0 Of Dir 2
                if (aryInfBarStb[8] != null)
                {
                    aryMaterialNumber = this.addBarMaterialModelEx(aryInfBarStb[8].BarD, aryInfBarStb[8].BarStrength, 1);
                    aspArySectionSlabBar[1].ColumnBarMaterialNoArray[0] = aryMaterialNumber[0];
                    aspArySectionSlabBar[1].ColumnBarMaterialNoArray[1] = aryMaterialNumber[1];
                    aspArySectionSlabBar[1].ColumnPitchArray[0] = (int)aryInfBarStb[8].BarPitch;
                }

                // Side 1 Of Dir 2
                if (aryInfBarStb[11] != null)
                {
                    aryMaterialNumber = this.addBarMaterialModelEx(aryInfBarStb[11].BarD, aryInfBarStb[11].BarStrength, 1);
                    aspArySectionSlabBar[1].ColumnBarMaterialNoArray[2] = aryMaterialNumber[0];
                    aspArySectionSlabBar[1].ColumnBarMaterialNoArray[3] = aryMaterialNumber[1];
                    aspArySectionSlabBar[1].ColumnPitchArray[1] = (int)aryInfBarStb[11].BarPitch;
                }
            }

            // Add BarModel
            aspDb080SectionSlab.BarNoArray[0] = this.addModel(aspArySectionSlabBar[0]);
            aspDb080SectionSlab.BarNoArray[1] = this.addModel(aspArySectionSlabBar[1]);

            // The section number comes from SectionInf and not from the model manager.
            aspDb080SectionSlab.No = this.SectionInf.AspEachSectionNo;
            // Fixed at 0 for every slab this step writes.
            aspDb080SectionSlab.BarLayoutType = 0;
            // Haunch takes precedence over taper, and taper over straight. If none of the three is
            // set, the thickness and haunch entries keep their defaults.
            if (stbSecSlabRC.Concrete.SlabHaunch != null)
            {
                // Entry 0 takes the center depth and entry 1 the base depth, and the single haunch
                // length goes into both haunch entries. The casts drop fractions, e.g. a center
                // depth of 180.6 becomes 180.
                aspDb080SectionSlab.ThickArray[0] = (int)stbSecSlabRC.Concrete.SlabHaunch.CenterDepth;
                aspDb080SectionSlab.ThickArray[1] = (int)stbSecSlabRC.Concrete.SlabHaunch.BaseDepth;
                aspDb080SectionSlab.HaunchArray[0] = (int)stbSecSlabRC.Concrete.SlabHaunch.HaunchLength;
                aspDb080SectionSlab.HaunchArray[1] = (int)stbSecSlabRC.Concrete.SlabHaunch.HaunchLength;
            }
            else if (stbSecSlabRC.Concrete.SlabTaper != null)
            {
                // A taper stores its tip depth in entry 0 and its base depth in entry 1, and
                // writes no haunch length.
                aspDb080SectionSlab.ThickArray[0] = (int)stbSecSlabRC.Concrete.SlabTaper.TipDepth;
                aspDb080SectionSlab.ThickArray[1] = (int)stbSecSlabRC.Concrete.SlabTaper.BaseDepth;
                aspDb080SectionSlab.HaunchArray[0] = 0;
                aspDb080SectionSlab.HaunchArray[0] = 0;
            }
            else if (stbSecSlabRC.Concrete.SlabStraight != null)
            {
                // A straight slab has one depth, copied to both entries; a depth of 150 gives
                // thicknesses 150 and 150 with zero haunches.
                aspDb080SectionSlab.ThickArray[0] = (int)stbSecSlabRC.Concrete.SlabStraight.Depth;
                aspDb080SectionSlab.ThickArray[1] = (int)stbSecSlabRC.Concrete.SlabStraight.Depth;
                aspDb080SectionSlab.HaunchArray[0] = 0;
                aspDb080SectionSlab.HaunchArray[1] = 0;
            }
            // Entry 0 takes the bottom cover depth and entry 1 the top cover depth.
            aspDb080SectionSlab.CoverArray[0] = (int)stbSecSlabRC.BottomCoverDepth;
            aspDb080SectionSlab.CoverArray[1] = (int)stbSecSlabRC.TopCoverDepth;

            // Add SectionModel
            this.ModelMng.AddModel(aspDb080SectionSlab);

            // Nothing in onDo sets this to false.
            return stmResult;
        }

        /// <summary>
        /// StbSecに鉄筋配置情報を設定
        /// </summary>
        /// <param name="lstInfBarStb"></param>
        /// <param name="aryInfBarStb"></param>
        void setBarInf(StbLstBar lstInfBarStb, AbstStbInfBar[] aryInfBarStb)
        {
            // The exact type of the first entry selects the branch. The list must not be empty,
            // because First throws on an empty list, and onDo only calls this when Count is above
            // 0. Every entry must share the first entry's type, since each foreach casts its items
            // to that type. A type that matches no branch leaves all twelve slots null. When two
            // entries share a position, the later one overwrites the earlier.
            Type typeStb = lstInfBarStb.First().GetType();
            if (typeStb == typeof(StbSecStandard_Slab))
            {
                // 標準床版
                foreach (StbSecStandard_Slab itmInfBarStbSlabAspect in lstInfBarStb)
                {
                    // Standard slabs fill exactly one slot per position. Short-side positions go
                    // to slots 0 to 5 and long-side positions to 6 to 11. Within each side,
                    // COLUMN, MID_CENTER and MID_END take the first, second and third slot.
                    if (itmInfBarStbSlabAspect.Position == StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecStandard_Slab.EnumPosition.SHORT_TOP_COLUMN)
                    {
                        aryInfBarStb[0] = itmInfBarStbSlabAspect;
                    }
                    else if (itmInfBarStbSlabAspect.Position == StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecStandard_Slab.EnumPosition.SHORT_TOP_MID_CENTER)
                    {
                        aryInfBarStb[1] = itmInfBarStbSlabAspect;
                    }
                    else if (itmInfBarStbSlabAspect.Position == StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecStandard_Slab.EnumPosition.SHORT_TOP_MID_END)
                    {
                        aryInfBarStb[2] = itmInfBarStbSlabAspect;
                    }
                    else if (itmInfBarStbSlabAspect.Position == StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecStandard_Slab.EnumPosition.SHORT_BOTTOM_COLUMN)
                    {
                        aryInfBarStb[3] = itmInfBarStbSlabAspect;
                    }
                    else if (itmInfBarStbSlabAspect.Position == StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecStandard_Slab.EnumPosition.SHORT_BOTTOM_MID_CENTER)
                    {
                        aryInfBarStb[4] = itmInfBarStbSlabAspect;
                    }
                    else if (itmInfBarStbSlabAspect.Position == StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecStandard_Slab.EnumPosition.SHORT_BOTTOM_MID_END)
                    {
                        aryInfBarStb[5] = itmInfBarStbSlabAspect;
                    }
                    else if (itmInfBarStbSlabAspect.Position == StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecStandard_Slab.EnumPosition.LONG_TOP_COLUMN)
                    {
                        aryInfBarStb[6] = itmInfBarStbSlabAspect;
                    }
                    else if (itmInfBarStbSlabAspect.Position == StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecStandard_Slab.EnumPosition.LONG_TOP_MID_CENTER)
                    {
                        aryInfBarStb[7] = itmInfBarStbSlabAspect;
                    }
                    else if (itmInfBarStbSlabAspect.Position == StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecStandard_Slab.EnumPosition.LONG_TOP_MID_END)
                    {
                        aryInfBarStb[8] = itmInfBarStbSlabAspect;
                    }
                    else if (itmInfBarStbSlabAspect.Position == StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecStandard_Slab.EnumPosition.LONG_BOTTOM_COLUMN)
                    {
                        aryInfBarStb[9] = itmInfBarStbSlabAspect;
                    }
                    else if (itmInfBarStbSlabAspect.Position == StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecStandard_Slab.EnumPosition.LONG_BOTTOM_MID_CENTER)
                    {
                        aryInfBarStb[10] = itmInfBarStbSlabAspect;
                    }
                    else if (itmInfBarStbSlabAspect.Position == StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecStandard_Slab.EnumPosition.LONG_BOTTOM_MID_END)
                    {
                        aryInfBarStb[11] = itmInfBarStbSlabAspect;
                    }
                }
            }
            else if (typeStb == typeof(StbSec2Way_Slab))
            {
                // 2辺固定床版
                foreach (StbSec2Way_Slab itmInfBarStb2WaySlab in lstInfBarStb)
                {
                    // A two-way slab gives one entry per side and direction, and that entry is
                    // copied into all three slots of its side. The End, Center and Column fields
                    // of the record then get the same bar and pitch.
                    if (itmInfBarStb2WaySlab.Position == StbSec2Way_Slab.EnumPosBarSlab2Way.SHORT_TOP)
                    {
                        aryInfBarStb[0] = itmInfBarStb2WaySlab;
                        aryInfBarStb[1] = itmInfBarStb2WaySlab;
                        aryInfBarStb[2] = itmInfBarStb2WaySlab;
                    }
                    else if (itmInfBarStb2WaySlab.Position == StbSec2Way_Slab.EnumPosBarSlab2Way.SHORT_BOTTOM)
                    {
                        aryInfBarStb[3] = itmInfBarStb2WaySlab;
                        aryInfBarStb[4] = itmInfBarStb2WaySlab;
                        aryInfBarStb[5] = itmInfBarStb2WaySlab;
                    }
                    else if (itmInfBarStb2WaySlab.Position == StbSec2Way_Slab.EnumPosBarSlab2Way.LONG_TOP)
                    {
                        aryInfBarStb[6] = itmInfBarStb2WaySlab;
                        aryInfBarStb[7] = itmInfBarStb2WaySlab;
                        aryInfBarStb[8] = itmInfBarStb2WaySlab;
                    }
                    else if (itmInfBarStb2WaySlab.Position == StbSec2Way_Slab.EnumPosBarSlab2Way.LONG_BOTTOM)
                    {
                        aryInfBarStb[9] = itmInfBarStb2WaySlab;
                        aryInfBarStb[10] = itmInfBarStb2WaySlab;
                        aryInfBarStb[11] = itmInfBarStb2WaySlab;
                    }
                }
            }
            else if (typeStb == typeof(StbSec1Way_Slab_1))
            {
                // 1辺固定床版1
                foreach (StbSec1Way_Slab_1 itmInfBarStb1WaySlab1 in lstInfBarStb)
                {
                    // Main bars take the direction-0 slots 0 to 5 and transverse bars take the
                    // direction-1 slots 6 to 11. Each entry is copied into all three zones, as for
                    // the two-way slab.
                    if (itmInfBarStb1WaySlab1.Position == StbSec1Way_Slab_1.EnumPosBarSlab1Way1.MAIN_TOP)
                    {
                        aryInfBarStb[0] = itmInfBarStb1WaySlab1;
                        aryInfBarStb[1] = itmInfBarStb1WaySlab1;
                        aryInfBarStb[2] = itmInfBarStb1WaySlab1;
                    }
                    else if (itmInfBarStb1WaySlab1.Position == StbSec1Way_Slab_1.EnumPosBarSlab1Way1.MAIN_BOTTOM)
                    {
                        aryInfBarStb[3] = itmInfBarStb1WaySlab1;
                        aryInfBarStb[4] = itmInfBarStb1WaySlab1;
                        aryInfBarStb[5] = itmInfBarStb1WaySlab1;
                    }
                    else if (itmInfBarStb1WaySlab1.Position == StbSec1Way_Slab_1.EnumPosBarSlab1Way1.TRANSVERS_TOP)
                    {
                        aryInfBarStb[6] = itmInfBarStb1WaySlab1;
                        aryInfBarStb[7] = itmInfBarStb1WaySlab1;
                        aryInfBarStb[8] = itmInfBarStb1WaySlab1;
                    }
                    else if (itmInfBarStb1WaySlab1.Position == StbSec1Way_Slab_1.EnumPosBarSlab1Way1.TRANSVERS_BOTTOM)
                    {
                        aryInfBarStb[9] = itmInfBarStb1WaySlab1;
                        aryInfBarStb[10] = itmInfBarStb1WaySlab1;
                        aryInfBarStb[11] = itmInfBarStb1WaySlab1;
                    }
                }
            }
            else if (typeStb == typeof(StbSec1Way_Slab_2))
            {
                // 1辺固定床版2
                foreach (StbSec1Way_Slab_2 itmInfBarStb1WaySlab2 in lstInfBarStb)
                {
                    // Tip entries fill only the third slot of each side (2 and 5), while base
                    // entries fill the first two (0 and 1, or 3 and 4). In the direction-0 record
                    // the Column fields therefore come from the tip bars, and the End and Center
                    // fields come from the base bars.
                    if (itmInfBarStb1WaySlab2.Position == StbSec1Way_Slab_2.EnumPosBarSlab1Way2.MAIN_TIP_TOP)
                    {
                        aryInfBarStb[2] = itmInfBarStb1WaySlab2;
                    }
                    else if (itmInfBarStb1WaySlab2.Position == StbSec1Way_Slab_2.EnumPosBarSlab1Way2.MAIN_TIP_BOTTOM)
                    {
                        aryInfBarStb[5] = itmInfBarStb1WaySlab2;
                    }
                    else if (itmInfBarStb1WaySlab2.Position == StbSec1Way_Slab_2.EnumPosBarSlab1Way2.MAIN_BASE_TOP)
                    {
                        aryInfBarStb[0] = itmInfBarStb1WaySlab2;
                        aryInfBarStb[1] = itmInfBarStb1WaySlab2;
                    }
                    else if (itmInfBarStb1WaySlab2.Position == StbSec1Way_Slab_2.EnumPosBarSlab1Way2.MAIN_BASE_BOTTOM)
                    {
                        aryInfBarStb[3] = itmInfBarStb1WaySlab2;
                        aryInfBarStb[4] = itmInfBarStb1WaySlab2;
                    }
                    else if (itmInfBarStb1WaySlab2.Position == StbSec1Way_Slab_2.EnumPosBarSlab1Way2.TRANSVERS_TOP)
                    {
                        // Transverse bars fill all three direction-1 slots of their side, so every
                        // zone of that record gets the same bar.
                        aryInfBarStb[6] = itmInfBarStb1WaySlab2;
                        aryInfBarStb[7] = itmInfBarStb1WaySlab2;
                        aryInfBarStb[8] = itmInfBarStb1WaySlab2;
                    }
                    else if (itmInfBarStb1WaySlab2.Position == StbSec1Way_Slab_2.EnumPosBarSlab1Way2.TRANSVERS_BOTTOM)
                    {
                        aryInfBarStb[9] = itmInfBarStb1WaySlab2;
                        aryInfBarStb[10] = itmInfBarStb1WaySlab2;
                        aryInfBarStb[11] = itmInfBarStb1WaySlab2;
                    }
                }
            }
        }
    }
}
