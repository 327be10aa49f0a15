/*
 * Turns one stored girder section record into an ST-Bridge beam section (RC, S or SRC) and appends
 * it to a section list of the root ST-Bridge model. onDo finds the first girder member that uses
 * the section and passes the right floor test, then copies that member's floor and its two
 * outside-end flags into properties. createSection then loads the two related section records and
 * picks the section kind from which numbers are zero. The builder for each kind fills lazily
 * created arrays indexed by row (0 = the base record, 1 and 2 = the records fetched with keys 2
 * and 3) and reads the floor and flags set in onDo. An SRC section is built by running the RC and
 * S builders and merging their results.
 */
using System;

using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

using AspDataBase.Model;

namespace AspSeq.Seq
{
    /// <summary>
    /// A conversion step run through onDo. Every lookup goes through ModelMng, and the finished
    /// section is added to StBridgeMngModel.Root_StbModel.SectionMngModel.
    /// </summary>
    public class AspSeqCreateModelStbSectionGirder : AspSeqCreateModelStbAbst
    {
        /// <summary>
        /// Row-indexed section records: slot 0 is the base record (AspModel), and slots 1 and 2
        /// hold the records fetched with keys 2 and 3, or the base record when none is found.
        /// </summary>
        private Db062_AspModelSectionGirder[] m_aryModelSection = null;
        /// <summary>
        /// Terminal steel records for keys 2 and 3. The S builder only null-checks them, to decide
        /// whether haunch parts are emitted.
        /// </summary>
        private Db065_AspModelSectionGirderSteel[] m_aryModelSectionTerminalSteel = null;
        /// <summary>
        /// Main bar records indexed [row, layer]: three section rows by the three entries of each
        /// row's MainBarNoArray.
        /// </summary>
        private Db068_AspModelSectionGirderBarMain[,] m_aryModeBarMain = null;
        private Db071_AspModelSectionGirderBarStp[] m_aryModelBarStp = null;
        private Db073_AspModelSectionGirderBarWeb[] m_aryModelBarWeb = null;
        private Db074_AspModelSectionGirderBarSpace[] m_aryModelBarSpace = null;
        private Db067_AspModelSectionGirderConcrete[] m_aryModelConcrete = null;
        private Db076_AspModelSectionGirderSteel[] m_aryModelSteel = null;
        /// <summary>
        /// Steel material records indexed [row, slot]: slot 0 from MaterialNoArray[0] and slot 1
        /// from MaterialNoArray[1] of that row's steel record.
        /// </summary>
        private Db003_AspModelMaterialSteel[,] m_aryModelMateriaSteel = null;

        /// <summary>
        /// Created on first read with three slots, so the builders can index rows 0 to 2 without
        /// setting the array up first.
        /// </summary>
        private Db062_AspModelSectionGirder[] sectionModelArray
        {
            get
            {
                if (m_aryModelSection == null)
                {
                    m_aryModelSection = new Db062_AspModelSectionGirder[3];
                }
                return m_aryModelSection;
            }
        }

        /// <summary>
        /// Slot 0 holds the terminal record fetched with key 2 and slot 1 the one fetched with key
        /// 3. Both are filled in the S builder.
        /// </summary>
        private Db065_AspModelSectionGirderSteel[] steelTerminalSectionModelArray
        {
            get {
                if (m_aryModelSectionTerminalSteel == null)
                {
                    m_aryModelSectionTerminalSteel = new Db065_AspModelSectionGirderSteel[2];
                }
                return m_aryModelSectionTerminalSteel;
            }
        }

        /// <summary>
        /// Floor number of the matched member, set in onDo before createSection. The builders read
        /// it for the floor name, the concrete strength and the terminal steel lookups.
        /// </summary>
        private int FloorNo
        {
            get;
            set;
        }

        /// <summary>
        /// Copied from the matched member. These flags choose which section row (1 or 2) feeds each
        /// end of a haunched beam. When a flag is false the end uses row 1; when it is true the end
        /// uses row 2.
        /// </summary>
        private bool bOutsideStart
        {
            get;
            set;
        }
        private bool bOutsideEnd
        {
            get;
            set;
        }

        private Db006_AspModelNameFloor floorNameModel
        {
            get;
            set;
        }
        private Db010_AspModelNameSection sectionNameModel
        {
            get;
            set;
        }
        /// <summary>
        /// Bar material records are looked up from row 0's bar records only, so one diameter and
        /// strength per bar kind is written for the whole section.
        /// </summary>
        private Db002_AspModelMaterialBar mainBarMaterialModel
        {
            get;
            set;
        }

        private Db002_AspModelMaterialBar stpBarMaterialModel
        {
            get;
            set;
        }

        private Db002_AspModelMaterialBar webBarMaterialModel
        {
            get;
            set;
        }
        private Db002_AspModelMaterialBar spaceBarMaterialModel
        {
            get;
            set;
        }

        /// <summary>
        /// Three rows by three main bar layers. Rows 1 and 2 may hold copies of row 0 entries when
        /// their own records are missing.
        /// </summary>
        private Db068_AspModelSectionGirderBarMain[,] mainBarModelArray
        {
            get
            {
                if (m_aryModeBarMain == null)
                {
                    m_aryModeBarMain = new Db068_AspModelSectionGirderBarMain[3, 3];
                }
                return m_aryModeBarMain;
            }
        }

        private Db071_AspModelSectionGirderBarStp[] stpBarModelArray
        {
            get
            {
                if (m_aryModelBarStp == null)
                {
                    m_aryModelBarStp = new Db071_AspModelSectionGirderBarStp[3];
                }
                return m_aryModelBarStp;
            }
        }

        private Db073_AspModelSectionGirderBarWeb[] webBarModelArray
        {
            get
            {
                if(m_aryModelBarWeb == null)
                {
                    m_aryModelBarWeb = new Db073_AspModelSectionGirderBarWeb[3];
                }
                return m_aryModelBarWeb;
            }
        }

        private Db074_AspModelSectionGirderBarSpace[] spaceBarModelArray
        {
            get
            {
                if (m_aryModelBarSpace == null)
                {
                    m_aryModelBarSpace = new Db074_AspModelSectionGirderBarSpace[3];
                }
                return m_aryModelBarSpace;
            }
        }

        private Db067_AspModelSectionGirderConcrete[] concreteModelArray
        {
            get
            {
                if (m_aryModelConcrete == null)
                {
                    m_aryModelConcrete = new Db067_AspModelSectionGirderConcrete[3];
                }
                return m_aryModelConcrete;
            }
        }
        /// <summary>
        /// Five slots are allocated, but the S builder's loop only fills indices 0 to 2, one per
        /// section row.
        /// </summary>
        private Db076_AspModelSectionGirderSteel[] steelModelArray
        {
            get
            {
                if (m_aryModelSteel == null)
                {
                    m_aryModelSteel = new Db076_AspModelSectionGirderSteel[5];
                }
                return m_aryModelSteel;
            }
        }

        /// <summary>
        /// Three rows by two material slots (main, web), filled together with steelModelArray.
        /// </summary>
        private Db003_AspModelMaterialSteel[,] steelMaterialModelArray
        {
            get
            {
                if (m_aryModelMateriaSteel == null)
                {
                    m_aryModelMateriaSteel = new Db003_AspModelMaterialSteel[3, 2];
                }
                return m_aryModelMateriaSteel;
            }
        }

        /// <summary>
        /// Always returns true, whether or not a section was built. The bool result of
        /// createSection is not used here.
        /// </summary>
        protected override bool onDo()
        {
            Db062_AspModelSectionGirder sectionModel = AspModel as Db062_AspModelSectionGirder;
            foreach (AspModelAbst modelAbst in ModelMng.ModelList)
            {
                // The exact type comparison means subclasses of Db026_AspModelMemberGirder are
                // also skipped.
                if (modelAbst.GetType() != typeof(Db026_AspModelMemberGirder))
                {
                    continue;
                }

                Db026_AspModelMemberGirder memberGirderModel = modelAbst as Db026_AspModelMemberGirder;
                if (memberGirderModel.SectionNo == sectionModel.No)
                {
                    // The member's floor and the section's floor are both resolved from layer
                    // numbers, so they can be compared directly in the test below.
                    int nMemberFloorNo = getFloorNo(memberGirderModel.LayerNo);
                    int nFloorNo = getFloorNo(sectionModel.LayerNo);
                    Db010_AspModelNameSection aspModelSectionName = ModelMng.GetDb10SectionNameModel(memberGirderModel.SectionNo);
                    // For girder-type sections only members on the same floor as the section are
                    // converted; for every other member type the floor is not compared. A member
                    // with no section name is skipped, as the member step skips it.
                    if(aspModelSectionName != null && (aspModelSectionName.MemberType != AspModelAbst.TypeMember.Girder
                        || nMemberFloorNo == nFloorNo))
                    {
                        // These three values must be set before createSection, because the
                        // builders read them instead of taking parameters.
                        this.FloorNo = nMemberFloorNo;
                        this.bOutsideStart = memberGirderModel.bOutsideStart;
                        this.bOutsideEnd = memberGirderModel.bOutsideEnd;

                        // The first matching member makes the one section of this record;
                        // getSectionId gives every member of it the same id.
                        createSection();
                        // Stops at the first match, so each call builds at most one section, with
                        // the floor and end flags of that member.
                        break;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false only when the section has both concrete and steel numbers but all three
        /// main bar numbers are zero. Skipped records and built sections both return true.
        /// </summary>
        private bool createSection()
        {
            bool bRet = true;
            this.sectionModelArray[0] = AspModel as Db062_AspModelSectionGirder;

            if (this.sectionModelArray[0] == null)
            {
                return bRet;
            }
            // Only base records whose Condition is 1 are converted; any other value leaves nothing
            // built.
            if (this.sectionModelArray[0].Condition != 1)
            {
                return bRet;
            }

            // The related rows share the base record's No and LayerNo and differ only in the third
            // key (2 or 3).
            this.sectionModelArray[1] = ModelMng.GetDb62GirderSectionModel(this.sectionModelArray[0].No, this.sectionModelArray[0].LayerNo, 2);
            this.sectionModelArray[2] = ModelMng.GetDb62GirderSectionModel(this.sectionModelArray[0].No, this.sectionModelArray[0].LayerNo, 3);

            // Falling back to the base record lets the builders read rows 1 and 2 without null
            // checks. For example, with no key-3 record row 2 is row 0, so an end fed from row 2
            // repeats the center values.
            if (this.sectionModelArray[1] == null)
            {
                this.sectionModelArray[1] = this.AspModel as Db062_AspModelSectionGirder;
            }
            if (this.sectionModelArray[2] == null)
            {
                this.sectionModelArray[2] = this.AspModel as Db062_AspModelSectionGirder;
            }

            // Example: ConcreteNo 0 gives S whatever SteelNo is. ConcreteNo 5 with SteelNo 0 gives
            // RC. Both nonzero with main bars {0,0,0} builds nothing, and main bars {12,0,0} gives
            // SRC.
            Type typeModelStb = typeof(StbSecBeam_SRC);
            if (this.sectionModelArray[0].ConcreteNo == 0)
            {
                typeModelStb = typeof(StbSecBeam_S);
            }
            else if (this.sectionModelArray[0].SteelNo == 0)
            {
                typeModelStb = typeof(StbSecBeam_RC);
            }
            else if (this.sectionModelArray[0].MainBarNoArray[0] == 0
                && this.sectionModelArray[0].MainBarNoArray[1] == 0
                && this.sectionModelArray[0].MainBarNoArray[2] == 0)
            {
                bRet = false;
            }

            if(bRet == false)
            {
                return bRet;
            }
            // The chosen type is instantiated and then dispatched by type to the matching
            // overload, which fills the new object and adds it to its list.
            object modelRet = Activator.CreateInstance(typeModelStb);
            if (typeModelStb == typeof(StbSecBeam_RC))
            {
                createSectionStbModel(modelRet as StbSecBeam_RC);
            }
            else if (typeModelStb == typeof(StbSecBeam_S))
            {
                createSectionStbModel(modelRet as StbSecBeam_S);
            }
            else if (typeModelStb == typeof(StbSecBeam_SRC))
            {
                createSectionStbModel(modelRet as StbSecBeam_SRC);
            }
            return bRet;
        }
        /// <summary>
        /// Builds an RC beam section from all three rows. It sets the id, name, floor, kind, bar
        /// materials, cover depths, concrete figure and the bar arrangement at one or three
        /// positions, then appends the result to the RC list.
        /// </summary>
        private void createSectionStbModel(StbSecBeam_RC modelStbSection)
        {
            modelStbSection.Id = getSectionId(sectionModelArray[0], bOutsideStart, bOutsideEnd);
            // When reached from onDo, the name lookup succeeds, because onDo already found a name
            // for the member's section number, which equals this base record's No.
            this.sectionNameModel = ModelMng.GetDb10SectionNameModel(this.sectionModelArray[0].No);
            modelStbSection.Name = this.sectionNameModel.Name;
            this.floorNameModel = ModelMng.GetDb6FloorNameModel(FloorNo);
            modelStbSection.Floor = this.floorNameModel.Name;

            // Girder and GirderFnd give GIRDER, and Beam and BeamFnd give BEAM. Any other member
            // type leaves BeamKind and ConcreteStrength unset.
            if (this.sectionNameModel.MemberType == AspModelAbst.TypeMember.Girder
                || this.sectionNameModel.MemberType == AspModelAbst.TypeMember.GirderFnd)
            {
                // The category argument is Girder or Beam, while the third argument is the integer
                // value of the exact type. For example, GirderFnd passes category Girder with
                // (int)GirderFnd.
                int nConcreteNo = (this.sectionNameModel.MemberType == AspModelAbst.TypeMember.Girder)
                    ? (int)AspModelAbst.TypeMember.Girder : (int)AspModelAbst.TypeMember.GirderFnd;
                modelStbSection.BeamKind = StbSecBeam_RC.EnumKindBeam.GIRDER;
                modelStbSection.ConcreteStrength = this.getConcreteStrength(AspModelAbst.TypeMember.Girder, this.FloorNo, nConcreteNo);
            }
            else if (this.sectionNameModel.MemberType == AspModelAbst.TypeMember.Beam
                || this.sectionNameModel.MemberType == AspModelAbst.TypeMember.BeamFnd)
            {
                int nConcreteNo = (this.sectionNameModel.MemberType == AspModelAbst.TypeMember.Beam)
                    ? (int)AspModelAbst.TypeMember.Beam : (int)AspModelAbst.TypeMember.BeamFnd;
                modelStbSection.BeamKind = StbSecBeam_RC.EnumKindBeam.BEAM;
                modelStbSection.ConcreteStrength = this.getConcreteStrength(AspModelAbst.TypeMember.Beam, this.FloorNo, nConcreteNo);
            }

            // Plain types give false and foundation types give true. Any other member type leaves
            // isFoundation at its default.
            if (this.sectionNameModel.MemberType == AspModelAbst.TypeMember.Girder
                || this.sectionNameModel.MemberType == AspModelAbst.TypeMember.Beam)
            {
                modelStbSection.isFoundation = false;
            }
            else if (this.sectionNameModel.MemberType == AspModelAbst.TypeMember.GirderFnd
                || this.sectionNameModel.MemberType == AspModelAbst.TypeMember.BeamFnd)
            {
                modelStbSection.isFoundation = true;
            }

            // Loads the bar and concrete records of each row. Row 0 is processed first, and rows 1
            // and 2 may copy row 0's entries.
            for (int i = 0; i < this.sectionModelArray.Length; i++)
            {
                if (this.sectionModelArray[i] != null)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        this.mainBarModelArray[i, j] = ModelMng.GetDb68MainBarGirderModel(this.sectionModelArray[i].MainBarNoArray[j]);
                        // For row 0 this fallback compares an entry with itself, so a missing
                        // row-0 layer stays null. For rows 1 and 2, a layer with no record takes a
                        // copy of row 0's layer.
                        if (this.mainBarModelArray[i, j] == null
                            && this.mainBarModelArray[0, j] != null)
                        {
                            this.mainBarModelArray[i, j] = this.mainBarModelArray[0, j].Clone();
                        }
                    }

                    // These three kinds have no fallback. A missing record leaves that row's slot
                    // null, and createPartStbModel then skips those counts for the position.
                    this.stpBarModelArray[i] = ModelMng.GetDb71StpBarGirderModel(this.sectionModelArray[i].StpBarNo);
                    this.webBarModelArray[i] = ModelMng.GetDb73WebBarGirderModel(this.sectionModelArray[i].WebBarNo);
                    this.spaceBarModelArray[i] = ModelMng.GetDb74SpaceBarGirderModel(this.sectionModelArray[i].SpaceBarNo);

                    // A missing concrete record in row 1 or 2 is replaced by a copy of row 0's
                    // concrete, so the haunch branches below can read B and D for every row.
                    this.concreteModelArray[i] = ModelMng.GetDb67ConcreteGirderModel(this.sectionModelArray[i].ConcreteNo);
                    if(this.concreteModelArray[i] == null)
                    {
                        this.concreteModelArray[i] = this.concreteModelArray[0].Clone();
                    }
                }
            }

            // Element 2 of the first layer's top bar data is the bar number used to look up the
            // main bar material.
            if (this.mainBarModelArray[0, 0] != null)
            {
                this.mainBarMaterialModel = ModelMng.GetDb2BarMaterialModel(this.mainBarModelArray[0, 0].UpBarArray[2]);
            }
            if (this.stpBarModelArray[0] != null)
            {
                this.stpBarMaterialModel = ModelMng.GetDb2BarMaterialModel(this.stpBarModelArray[0].BarNo);
            }
            if (this.webBarModelArray[0] != null)
            {
                this.webBarMaterialModel = ModelMng.GetDb2BarMaterialModel(this.webBarModelArray[0].BarNo);
            }
            if (this.spaceBarModelArray[0] != null)
            {
                this.spaceBarMaterialModel = ModelMng.GetDb2BarMaterialModel(this.spaceBarModelArray[0].BarNo);
            }

            // Diameter and strength are copied only when the material record was found; otherwise
            // the section keeps its defaults.
            if (this.mainBarMaterialModel != null)
            {
                modelStbSection.MainBarDiameter = this.mainBarMaterialModel.DiameterName;
            }
            if (this.stpBarMaterialModel != null)
            {
                modelStbSection.StirrupBarDiameter = this.stpBarMaterialModel.DiameterName;
            }
            if (this.webBarMaterialModel != null)
            {
                modelStbSection.WebBarDiameter = this.webBarMaterialModel.DiameterName;
            }
            if (this.spaceBarMaterialModel != null)
            {
                modelStbSection.SpacingBarDiameter = this.spaceBarMaterialModel.DiameterName;
            }

            if (this.mainBarMaterialModel != null)
            {
                modelStbSection.MainBarStrength = this.mainBarMaterialModel.MaterialName;
            }
            if (this.stpBarMaterialModel != null)
            {
                modelStbSection.StirrupBarStrength = this.stpBarMaterialModel.MaterialName;
            }
            if (this.webBarMaterialModel != null)
            {
                modelStbSection.WebBarStrength = this.webBarMaterialModel.MaterialName;
            }
            if (this.spaceBarMaterialModel != null)
            {
                modelStbSection.SpacingBarStrength = this.spaceBarMaterialModel.MaterialName;
            }

            // Element 4 of the first layer is scaled by 0.1. A stored top value of 450 gives 45.0
            // for the left, right and top covers, and the bottom cover comes from the bottom bar
            // data.
            if (this.mainBarModelArray[0, 0] != null)
            {
                modelStbSection.LeftCoverDepth = this.mainBarModelArray[0, 0].UpBarArray[4] * 0.1;
                modelStbSection.RightCoverDepth = this.mainBarModelArray[0, 0].UpBarArray[4] * 0.1;
                modelStbSection.TopCoverDepth = this.mainBarModelArray[0, 0].UpBarArray[4] * 0.1;
                modelStbSection.BottomCoverDepth = this.mainBarModelArray[0, 0].DownBarArray[4] * 0.1;
            }

            // Layer 2's scaled element 4 minus layer 1's. For example, 700 and 450 give 70.0 -
            // 45.0 = 25.0. The value stays 0.0 when either layer is missing.
            double nIntervalWidth = 0.0;
            if (this.mainBarModelArray[0, 0] != null
                && this.mainBarModelArray[0, 1] != null)
            {
                nIntervalWidth = this.mainBarModelArray[0, 1].UpBarArray[4] * 0.1 - this.mainBarModelArray[0, 0].UpBarArray[4] * 0.1;
            }
            modelStbSection.BarInterval = nIntervalWidth;

            modelStbSection.Concrete = new StbMngSecConcreteBeam();

            // Row 0 already has Condition 1, so rows 1 and 2 decide. A row that fell back to the
            // base record counts as 1, so a section with no related records becomes straight.
            if (this.sectionModelArray[0].Condition == 1
                && this.sectionModelArray[1].Condition == 1
                && this.sectionModelArray[2].Condition == 1)
            {
                modelStbSection.Concrete.BeamStraight = new StbSecConcreteBeamStraight();
                modelStbSection.Concrete.BeamStraight.Width = this.concreteModelArray[0].B;
                modelStbSection.Concrete.BeamStraight.Depth = this.concreteModelArray[0].D;
                // The arrangement is added first so that BarArrangement.Same can supply it to
                // createPartStbModel, which fills it from row 0.
                modelStbSection.BarArrangement.Add(new StbSecBeam_Same_Section());
                createPartStbModel(modelStbSection.BarArrangement.Same, 0);
                
            }
            else if((bOutsideStart == false) && (bOutsideEnd == false))
            {
                modelStbSection.Concrete.BeamHaunch = new StbSecConcreteBeamHaunch();
                modelStbSection.Concrete.BeamHaunch.StartWidth = this.concreteModelArray[1].B;
                modelStbSection.Concrete.BeamHaunch.StartDepth = this.concreteModelArray[1].D;
                modelStbSection.Concrete.BeamHaunch.CenterWidth = this.concreteModelArray[0].B;
                modelStbSection.Concrete.BeamHaunch.CenterDepth = this.concreteModelArray[0].D;
                modelStbSection.Concrete.BeamHaunch.EndWidth = this.concreteModelArray[1].B;
                modelStbSection.Concrete.BeamHaunch.EndDepth = this.concreteModelArray[1].D;
                modelStbSection.BarArrangement.Add(new StbSecBeam_Start_Center_End_Section{Position = StbSecBeam_Start_Center_End_Section.EnumPosBarBeam.START});
                modelStbSection.BarArrangement.Add(new StbSecBeam_Start_Center_End_Section { Position = StbSecBeam_Start_Center_End_Section.EnumPosBarBeam.CENTER });
                modelStbSection.BarArrangement.Add(new StbSecBeam_Start_Center_End_Section { Position = StbSecBeam_Start_Center_End_Section.EnumPosBarBeam.END });

                // The second argument is a row index (start 1, center 0, end 1). Indices 0 to 2
                // refer to START, CENTER and END because of the order of the Add calls above.
                createPartStbModel(modelStbSection.BarArrangement[0], 1);
                createPartStbModel(modelStbSection.BarArrangement[1], 0);
                createPartStbModel(modelStbSection.BarArrangement[2], 1);
            }
            else if ((bOutsideStart == false) && (bOutsideEnd == true))
            {
                modelStbSection.Concrete.BeamHaunch = new StbSecConcreteBeamHaunch();
                modelStbSection.Concrete.BeamHaunch.StartWidth = this.concreteModelArray[1].B;
                modelStbSection.Concrete.BeamHaunch.StartDepth = this.concreteModelArray[1].D;
                modelStbSection.Concrete.BeamHaunch.CenterWidth = this.concreteModelArray[0].B;
                modelStbSection.Concrete.BeamHaunch.CenterDepth = this.concreteModelArray[0].D;
                modelStbSection.Concrete.BeamHaunch.EndWidth = this.concreteModelArray[2].B;
                modelStbSection.Concrete.BeamHaunch.EndDepth = this.concreteModelArray[2].D;
                modelStbSection.BarArrangement.Add(new StbSecBeam_Start_Center_End_Section { Position = StbSecBeam_Start_Center_End_Section.EnumPosBarBeam.START });
                modelStbSection.BarArrangement.Add(new StbSecBeam_Start_Center_End_Section { Position = StbSecBeam_Start_Center_End_Section.EnumPosBarBeam.CENTER });
                modelStbSection.BarArrangement.Add(new StbSecBeam_Start_Center_End_Section { Position = StbSecBeam_Start_Center_End_Section.EnumPosBarBeam.END });

                createPartStbModel(modelStbSection.BarArrangement[0], 1);
                createPartStbModel(modelStbSection.BarArrangement[1], 0);
                createPartStbModel(modelStbSection.BarArrangement[2], 2);
            }
            else if ((bOutsideStart == true) && (bOutsideEnd == false))
            {
                modelStbSection.Concrete.BeamHaunch = new StbSecConcreteBeamHaunch();
                modelStbSection.Concrete.BeamHaunch.StartWidth = this.concreteModelArray[2].B;
                modelStbSection.Concrete.BeamHaunch.StartDepth = this.concreteModelArray[2].D;
                modelStbSection.Concrete.BeamHaunch.CenterWidth = this.concreteModelArray[0].B;
                modelStbSection.Concrete.BeamHaunch.CenterDepth = this.concreteModelArray[0].D;
                modelStbSection.Concrete.BeamHaunch.EndWidth = this.concreteModelArray[1].B;
                modelStbSection.Concrete.BeamHaunch.EndDepth = this.concreteModelArray[1].D;
                modelStbSection.BarArrangement.Add(new StbSecBeam_Start_Center_End_Section { Position = StbSecBeam_Start_Center_End_Section.EnumPosBarBeam.START });
                modelStbSection.BarArrangement.Add(new StbSecBeam_Start_Center_End_Section { Position = StbSecBeam_Start_Center_End_Section.EnumPosBarBeam.CENTER });
                modelStbSection.BarArrangement.Add(new StbSecBeam_Start_Center_End_Section { Position = StbSecBeam_Start_Center_End_Section.EnumPosBarBeam.END });

                createPartStbModel(modelStbSection.BarArrangement[0], 2);
                createPartStbModel(modelStbSection.BarArrangement[1], 0);
                createPartStbModel(modelStbSection.BarArrangement[2], 1);
            }
            else if ((bOutsideStart == true) && (bOutsideEnd == true))
            {
                modelStbSection.Concrete.BeamHaunch = new StbSecConcreteBeamHaunch();
                modelStbSection.Concrete.BeamHaunch.StartWidth = this.concreteModelArray[2].B;
                modelStbSection.Concrete.BeamHaunch.StartDepth = this.concreteModelArray[2].D;
                modelStbSection.Concrete.BeamHaunch.CenterWidth = this.concreteModelArray[0].B;
                modelStbSection.Concrete.BeamHaunch.CenterDepth = this.concreteModelArray[0].D;
                modelStbSection.Concrete.BeamHaunch.EndWidth = this.concreteModelArray[2].B;
                modelStbSection.Concrete.BeamHaunch.EndDepth = this.concreteModelArray[2].D;
                modelStbSection.BarArrangement.Add(new StbSecBeam_Start_Center_End_Section { Position = StbSecBeam_Start_Center_End_Section.EnumPosBarBeam.START });
                modelStbSection.BarArrangement.Add(new StbSecBeam_Start_Center_End_Section { Position = StbSecBeam_Start_Center_End_Section.EnumPosBarBeam.CENTER });
                modelStbSection.BarArrangement.Add(new StbSecBeam_Start_Center_End_Section { Position = StbSecBeam_Start_Center_End_Section.EnumPosBarBeam.END });

                createPartStbModel(modelStbSection.BarArrangement[0], 2);
                createPartStbModel(modelStbSection.BarArrangement[1], 0);
                createPartStbModel(modelStbSection.BarArrangement[2], 2);
            }
            // The SRC builder takes this object out of the RC list again after reading it.
            StBridgeMngModel.Root_StbModel.SectionMngModel.RcBeamSecModelList.Add(modelStbSection);
        }

        /// <summary>
        /// Fills one bar position from row nPosition. Each main layer's count is the sum of
        /// elements 0 and 1: top data {4, 2, ...} gives MainTop1stCount 6. A missing layer or bar
        /// record leaves that field unset.
        /// </summary>
        private void createPartStbModel(StbSecBeam_Same_Section modelStbPart, int nPosition)
        {
            if (mainBarModelArray[nPosition, 0] != null)
            {
                modelStbPart.MainTop1stCount = this.mainBarModelArray[nPosition, 0].UpBarArray[0] + this.mainBarModelArray[nPosition, 0].UpBarArray[1];
                modelStbPart.MainBottom1stCount = this.mainBarModelArray[nPosition, 0].DownBarArray[0] + this.mainBarModelArray[nPosition, 0].DownBarArray[1];
            }
            if (mainBarModelArray[nPosition, 1] != null)
            {
                modelStbPart.MainTop2ndCount = this.mainBarModelArray[nPosition, 1].UpBarArray[0] + this.mainBarModelArray[nPosition, 1].UpBarArray[1];
                modelStbPart.MainBottom2ndCount = this.mainBarModelArray[nPosition, 1].DownBarArray[0] + this.mainBarModelArray[nPosition, 1].DownBarArray[1];
            }
            if (mainBarModelArray[nPosition, 2] != null)
            {
                modelStbPart.MainTop3rdCount = this.mainBarModelArray[nPosition, 2].UpBarArray[0] + this.mainBarModelArray[nPosition, 2].UpBarArray[1];
                modelStbPart.MainBottom3rdCount = this.mainBarModelArray[nPosition, 2].DownBarArray[0] + this.mainBarModelArray[nPosition, 2].DownBarArray[1];
            }

            if (this.stpBarModelArray[nPosition] != null)
            {
                modelStbPart.StirrupCount = this.stpBarModelArray[nPosition].Count;
                modelStbPart.StirrupPitch = this.stpBarModelArray[nPosition].Pitch;
            }

            if (this.webBarModelArray[nPosition] != null)
            {
                modelStbPart.WebCount = this.webBarModelArray[nPosition].Count;
            }

            // SpaceCount is fixed at 1 whenever a spacing record exists. Only the pitch comes from
            // the record.
            if (this.spaceBarModelArray[nPosition] != null)
            {
                modelStbPart.SpaceCount = 1;
                modelStbPart.SpacePitch = this.spaceBarModelArray[nPosition].Pitch;
            }

        }

        /// <summary>
        /// Builds an S beam section. The base steel number gives the center part, and the outside
        /// flags choose which rows supply the end and haunch parts. The parts are added in slot
        /// order.
        /// </summary>
        private void createSectionStbModel(StbSecBeam_S modelStbSection)
        {
            modelStbSection.Id = getSectionId(sectionModelArray[0], bOutsideStart, bOutsideEnd);
            this.sectionNameModel = ModelMng.GetDb10SectionNameModel(this.sectionModelArray[0].No);
            if (sectionNameModel != null)
            {
                modelStbSection.Name = this.sectionNameModel.Name;
            }
            
            this.floorNameModel = ModelMng.GetDb6FloorNameModel(FloorNo);
            modelStbSection.Floor = this.floorNameModel.Name;

            if(this.sectionNameModel.MemberType == AspModelAbst.TypeMember.Girder
                || this.sectionNameModel.MemberType == AspModelAbst.TypeMember.GirderFnd)
            {
                modelStbSection.BeamKind = StbSecBeam_S.EnumKindBeam.GIRDER;
            }
            else if (this.sectionNameModel.MemberType == AspModelAbst.TypeMember.Beam
                || this.sectionNameModel.MemberType == AspModelAbst.TypeMember.BeamFnd)
            {
                modelStbSection.BeamKind = StbSecBeam_S.EnumKindBeam.BEAM;
            }

            // These lookups use the member's FloorNo as their second key, whereas createSection
            // used the base record's LayerNo for the section rows.
            this.steelTerminalSectionModelArray[0] = ModelMng.GetDb65GirderSectionModel(sectionModelArray[0].No, this.FloorNo, 2);
            this.steelTerminalSectionModelArray[1] = ModelMng.GetDb65GirderSectionModel(sectionModelArray[0].No, this.FloorNo, 3);

            // Caches each row's steel record and its two material records in the row-indexed
            // arrays.
            for (int i = 0; i < this.sectionModelArray.Length; i++)
            {
                if (this.sectionModelArray[i] != null)
                {
                    this.steelModelArray[i] = ModelMng.GetDb76SteelGirderModel(this.sectionModelArray[i].SteelNo);
                    if (this.steelModelArray[i] != null)
                    {
                        this.steelMaterialModelArray[i, 0] = ModelMng.GetDb3SteelMaterialModel(this.steelModelArray[i].MaterialNoArray[0],0, 0);
                        this.steelMaterialModelArray[i, 1] = ModelMng.GetDb3SteelMaterialModel(this.steelModelArray[i].MaterialNoArray[1],0, 0);
                    }
                }
            }

            // Slot layout: 0 START, 1 HAUNCH_S, 2 center, 3 HAUNCH_E, 4 END. The list built at the
            // end follows this order.
            StbSecSteelBeam[] beamSteelArray = new StbSecSteelBeam[5];
            // The center profile comes from the center steel number. It is marked ALL unless an
            // end branch below finds a different end profile. A center number with no steel record
            // leaves the slot empty.
            beamSteelArray[2] = createPartStbModel(this.sectionModelArray[0].SteelNo);
            if (beamSteelArray[2] != null) beamSteelArray[2].Position = StbSecSteelBeam.EnumPosBeamSteel.ALL;

            // Neither end flagged: row 1's steel number, when nonzero, supplies both ends and both
            // haunch parts.
            if ((bOutsideStart == false) && (bOutsideEnd == false))
            {
                if (this.sectionModelArray[1].SteelNo != 0)
                {
                    if (beamSteelArray[2] != null) beamSteelArray[2].Position = StbSecSteelBeam.EnumPosBeamSteel.CENTER;

                    // Each call builds a new part object, so the START and END parts take separate
                    // Position values even though they share a profile.
                    beamSteelArray[0] = createPartStbModel(this.sectionModelArray[1].SteelNo);
                    beamSteelArray[0].Position = StbSecSteelBeam.EnumPosBeamSteel.START;

                    beamSteelArray[4] = createPartStbModel(this.sectionModelArray[1].SteelNo);
                    beamSteelArray[4].Position = StbSecSteelBeam.EnumPosBeamSteel.END;

                    // Haunch parts are emitted only when the key-2 terminal record exists, and
                    // they reuse row 1's profile.
                    if(this.steelTerminalSectionModelArray[0] != null)
                    {
                        beamSteelArray[1] = createPartStbModel(this.sectionModelArray[1].SteelNo);
                        beamSteelArray[1].Position = StbSecSteelBeam.EnumPosBeamSteel.HAUNCH_S;
                        beamSteelArray[3] = createPartStbModel(this.sectionModelArray[1].SteelNo);
                        beamSteelArray[3].Position = StbSecSteelBeam.EnumPosBeamSteel.HAUNCH_E;
                    }

                }
            }
            else if ((bOutsideStart == false) && (bOutsideEnd == true))
            {
                // End flagged: end parts are built if either row has steel. The start follows row
                // 1 and the end follows row 2.
                if ((this.sectionModelArray[1].SteelNo != 0)
                    || (this.sectionModelArray[2].SteelNo != 0))
                {
                    if (beamSteelArray[2] != null) beamSteelArray[2].Position = StbSecSteelBeam.EnumPosBeamSteel.CENTER;

                    // Both ends first take the center profile. The checks below replace an end
                    // only when its own row has a steel number. For example, row 1 = 0 and row 2 =
                    // 7 give a center-profile start and a profile-7 end.
                    beamSteelArray[0] = createPartStbModel(this.sectionModelArray[0].SteelNo);
                    if (beamSteelArray[0] != null) beamSteelArray[0].Position = StbSecSteelBeam.EnumPosBeamSteel.START;

                    beamSteelArray[4] = createPartStbModel(this.sectionModelArray[0].SteelNo);
                    if (beamSteelArray[4] != null) beamSteelArray[4].Position = StbSecSteelBeam.EnumPosBeamSteel.END;

                    if(this.sectionModelArray[1].SteelNo != 0)
                    {
                        beamSteelArray[0] = createPartStbModel(this.sectionModelArray[1].SteelNo);
                        beamSteelArray[0].Position = StbSecSteelBeam.EnumPosBeamSteel.START;
                    }

                    if(this.sectionModelArray[2].SteelNo != 0)
                    {
                        beamSteelArray[4] = createPartStbModel(this.sectionModelArray[2].SteelNo);
                        beamSteelArray[4].Position = StbSecSteelBeam.EnumPosBeamSteel.END;
                    }

                    // A haunch part needs both its terminal record and a nonzero steel number in
                    // the row that feeds that end.
                    if (this.steelTerminalSectionModelArray[0] != null && this.sectionModelArray[1].SteelNo != 0)
                    {
                        beamSteelArray[1] = createPartStbModel(this.sectionModelArray[1].SteelNo);
                        beamSteelArray[1].Position = StbSecSteelBeam.EnumPosBeamSteel.HAUNCH_S;
                    }
                    if (this.steelTerminalSectionModelArray[1] != null && this.sectionModelArray[2].SteelNo != 0)
                    {
                        beamSteelArray[3] = createPartStbModel(this.sectionModelArray[2].SteelNo);
                        beamSteelArray[3].Position = StbSecSteelBeam.EnumPosBeamSteel.HAUNCH_E;
                    }
                }
            }
            else if ((bOutsideStart == true) && (bOutsideEnd == false))
            {
                // Mirror of the previous branch: the start takes row 2 and the end takes row 1.
                // The terminal record for key 3 guards the start joint, and the one for key 2
                // guards the end joint; in both branches a joint also needs steel in its row.
                if ((this.sectionModelArray[1].SteelNo != 0)
                    || (this.sectionModelArray[2].SteelNo != 0))
                {
                    if (beamSteelArray[2] != null) beamSteelArray[2].Position = StbSecSteelBeam.EnumPosBeamSteel.CENTER;

                    // As in the previous branch, both ends start with the center profile. For
                    // example, row 2 = 0 and row 1 = 9 give a center-profile start and a profile-9
                    // end.
                    beamSteelArray[0] = createPartStbModel(this.sectionModelArray[0].SteelNo);
                    if (beamSteelArray[0] != null) beamSteelArray[0].Position = StbSecSteelBeam.EnumPosBeamSteel.START;

                    beamSteelArray[4] = createPartStbModel(this.sectionModelArray[0].SteelNo);
                    if (beamSteelArray[4] != null) beamSteelArray[4].Position = StbSecSteelBeam.EnumPosBeamSteel.END;

                    if(this.sectionModelArray[2].SteelNo != 0)
                    {
                        beamSteelArray[0] = createPartStbModel(this.sectionModelArray[2].SteelNo);
                        beamSteelArray[0].Position = StbSecSteelBeam.EnumPosBeamSteel.START;
                    }
                    if(this.sectionModelArray[1].SteelNo != 0)
                    {
                        beamSteelArray[4] = createPartStbModel(this.sectionModelArray[1].SteelNo);
                        beamSteelArray[4].Position = StbSecSteelBeam.EnumPosBeamSteel.END;
                    }

                    if (this.steelTerminalSectionModelArray[1] != null && this.sectionModelArray[2].SteelNo != 0)
                    {
                        beamSteelArray[1] = createPartStbModel(this.sectionModelArray[2].SteelNo);
                        beamSteelArray[1].Position = StbSecSteelBeam.EnumPosBeamSteel.HAUNCH_S;
                    }
                    if (this.steelTerminalSectionModelArray[0] != null && this.sectionModelArray[1].SteelNo != 0)
                    {
                        beamSteelArray[3] = createPartStbModel(this.sectionModelArray[1].SteelNo);
                        beamSteelArray[3].Position = StbSecSteelBeam.EnumPosBeamSteel.HAUNCH_E;
                    }
                }
            }
            else if ((bOutsideStart == true) && (bOutsideEnd == true))
            {
                // Both ends flagged: only row 2 is checked, and row 1's steel is ignored. The
                // key-3 terminal record controls both haunch parts.
                if (this.sectionModelArray[2].SteelNo != 0)
                {
                    if (beamSteelArray[2] != null) beamSteelArray[2].Position = StbSecSteelBeam.EnumPosBeamSteel.CENTER;

                    beamSteelArray[0] = createPartStbModel(this.sectionModelArray[2].SteelNo);
                    beamSteelArray[0].Position = StbSecSteelBeam.EnumPosBeamSteel.START;

                    beamSteelArray[4] = createPartStbModel(this.sectionModelArray[2].SteelNo);
                    beamSteelArray[4].Position = StbSecSteelBeam.EnumPosBeamSteel.END;

                    if (this.steelTerminalSectionModelArray[1] != null)
                    {
                        beamSteelArray[1] = createPartStbModel(this.sectionModelArray[2].SteelNo);
                        beamSteelArray[1].Position = StbSecSteelBeam.EnumPosBeamSteel.HAUNCH_S;
                        beamSteelArray[3] = createPartStbModel(this.sectionModelArray[2].SteelNo);
                        beamSteelArray[3].Position = StbSecSteelBeam.EnumPosBeamSteel.HAUNCH_E;
                    }
                }
            }

            // Empty slots are skipped. A section with only a center and two ends yields three
            // parts in the order start, center, end.
            foreach(StbSecSteelBeam beamSteel in beamSteelArray)
            {
                if(beamSteel != null)
                {
                    modelStbSection.Steel.Add(beamSteel);
                }
            }

            StBridgeMngModel.Root_StbModel.SectionMngModel.SBeamSecModelList.Add(modelStbSection);
        }

        /// <summary>
        /// Copies the shape and the two strengths for one row from the cached row arrays, leaving a
        /// field unset when its record is missing.
        /// </summary>
        private void createPartStbModel(StbSecSteelBeam modelStbPart, int nPosition)
        {
            if(this.steelModelArray[nPosition] != null)
            {
                modelStbPart.Shape = this.steelModelArray[nPosition].Name;
            }
            if(this.steelMaterialModelArray[nPosition, 0] != null)
            {
                modelStbPart.MainStrength = this.steelMaterialModelArray[nPosition, 0].MaterialName;
            }
            if (this.steelMaterialModelArray[nPosition, 1] != null)
            {
                modelStbPart.WebStrength = this.steelMaterialModelArray[nPosition, 1].MaterialName;
            }
        }

        /// <summary>
        /// Builds a new part from a steel number, or returns null when no steel record exists.
        /// Material slot 0 gives the main strength and slot 1 the web strength.
        /// </summary>
        private StbSecSteelBeam createPartStbModel(int nNoSteel)
        {
            StbSecSteelBeam modelStbPart = null;
            Db076_AspModelSectionGirderSteel aspModelSteel = ModelMng.GetDb76SteelGirderModel(nNoSteel);
            if (aspModelSteel != null)
            {
                modelStbPart = new StbSecSteelBeam();
                modelStbPart.Shape = aspModelSteel.Name;

                Db003_AspModelMaterialSteel aspModelSteelMain = ModelMng.GetDb3SteelMaterialModel(aspModelSteel.MaterialNoArray[0],0, 0);
                Db003_AspModelMaterialSteel aspModelSteelWeb = ModelMng.GetDb3SteelMaterialModel(aspModelSteel.MaterialNoArray[1],0, 0);
                if (aspModelSteelMain != null)
                {
                    modelStbPart.MainStrength = aspModelSteelMain.MaterialName;
                }
                if (aspModelSteelWeb != null)
                {
                    modelStbPart.WebStrength = aspModelSteelWeb.MaterialName;
                }
            }
            return modelStbPart;
        }

        /// <summary>
        /// An SRC beam is the RC beam's figure and bars plus the S beam's steel parts. Both are
        /// built by their own branches and taken out of their lists again.
        /// </summary>
        private void createSectionStbModel(StbSecBeam_SRC modelStdSection)
        {
            // The RC builder runs first, then the S builder. Both write to the same instance
            // properties and arrays, and each reads the floor and flags set by onDo.
            StbSecBeam_RC modelRC = new StbSecBeam_RC();
            createSectionStbModel(modelRC);
            // Each partial model is removed right after it is built, so that only the merged SRC
            // section stays in a section list.
            StBridgeMngModel.Root_StbModel.SectionMngModel.RcBeamSecModelList.Remove(modelRC);
            StbSecBeam_S modelS = new StbSecBeam_S();
            createSectionStbModel(modelS);
            StBridgeMngModel.Root_StbModel.SectionMngModel.SBeamSecModelList.Remove(modelS);

            // Identity, bar and cover data come from the RC model. Its Concrete object and
            // arrangement entries are shared by reference, not rebuilt. The steel parts come from
            // the S model.
            modelStdSection.Id = modelRC.Id;
            modelStdSection.Name = modelRC.Name;
            modelStdSection.Floor = modelRC.Floor;
            modelStdSection.BeamKind = modelRC.BeamKind;
            modelStdSection.isFoundation = modelRC.isFoundation;
            modelStdSection.DiameterMain = modelRC.MainBarDiameter;
            modelStdSection.StrengthMain = modelRC.MainBarStrength;
            modelStdSection.DiameterStirrup = modelRC.StirrupBarDiameter;
            modelStdSection.StrengthStirrup = modelRC.StirrupBarStrength;
            modelStdSection.DiameterWeb = modelRC.WebBarDiameter;
            modelStdSection.StrengthWeb = modelRC.WebBarStrength;
            modelStdSection.DiameterBarSpacing = modelRC.SpacingBarDiameter;
            modelStdSection.StrengthBarSpacing = modelRC.SpacingBarStrength;
            modelStdSection.StrengthConcrete = modelRC.ConcreteStrength;
            modelStdSection.TopCoverDepth = modelRC.TopCoverDepth;
            modelStdSection.BottomCoverDepth = modelRC.BottomCoverDepth;
            modelStdSection.LeftCoverDepth = modelRC.LeftCoverDepth;
            modelStdSection.RightCoverDepth = modelRC.RightCoverDepth;
            modelStdSection.BarInterval = modelRC.BarInterval;
            modelStdSection.Concrete = modelRC.Concrete;
            modelStdSection.BarArrangement.AddRange(modelRC.BarArrangement);
            modelStdSection.Steel.AddRange(modelS.Steel);

            // Only the merged section is kept, in the SRC list.
            StBridgeMngModel.Root_StbModel.SectionMngModel.SrcBeamSecModelList.Add(modelStdSection);
        }


    }
}
