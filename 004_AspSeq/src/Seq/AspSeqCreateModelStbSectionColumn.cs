/*
 * Converts one column section record into a Stb column section of kind RC, S, SRC or CFT, and adds
 * it to the matching section list of the Stb model. onDo finds the first column member that uses
 * this section on the section's floor, stores that floor and calls createSection. createSection
 * picks the kind from which concrete, axial bar and steel numbers are zero. The RC and S builders
 * load bar, hoop, steel and material records into lazily created arrays, using row 0 for the
 * section record and row 1 for the bottom record, then fill the bar arrangement or steel parts.
 * The SRC and CFT builders run those builders on temporary objects, remove the results from their
 * lists and copy their values, so they depend on the arrays the inner builders leave filled.
 */
using System;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace AspSeq.Seq
{
    /// <summary>
    /// ASPシーケンス断面柱モデルSTB変換クラス
    /// </summary>
    public class AspSeqCreateModelStbSectionColumn : AspSeqCreateModelStbAbst
    {
        # region Private プロパティ

        /// <summary>
        /// Floor number set by onDo from the matching member before createSection runs; the RC and
        /// CFT builders pass it to getConcreteStrength, so it must be set first.
        /// </summary>
        private int FloorNo { get; set; }

        /// <summary>
        /// Section record being converted, assigned from AspModel in createSection; every builder
        /// reads its numbers, so it has to be set before any createSectionStbModel call.
        /// </summary>
        private AspDataBase.Model.Db047_AspModelSectionColumn sectionModel { get; set; }

        /// <summary>
        /// Bottom RC record for the same section number and layer; when one is found, the bar
        /// arrangement is split into BASE and TOP parts and its bars fill row 1 of the bar arrays.
        /// </summary>
        private AspDataBase.Model.Db048_AspModelSectionColumn rcBottomSectionModel { get; set; }

        /// <summary>
        /// Bottom steel record for the same section number and layer; when it has a nonzero steel
        /// number, the S column gets separate TOP and BOTTOM steel parts instead of one ALL part.
        /// </summary>
        private AspDataBase.Model.Db049_AspModelSectionColumn sBottomSectionModel { get; set; }

        /// <summary>
        /// Material of the row 0 hoop only; the bottom hoop in row 1 gets no material lookup.
        /// </summary>
        private AspDataBase.Model.Db002_AspModelMaterialBar hoopBarMaterialModel { get; set; }

        private AspDataBase.Model.Db006_AspModelNameFloor floorNameModel { get; set; }

        private AspDataBase.Model.Db010_AspModelNameSection sectionNameModel { get; set; }
        /// <summary>
        /// Concrete outline record: a nonzero BaseLineArray[1] means a rectangle of
        /// BaseLineArray[0] by BaseLineArray[1], and zero means a circle of diameter
        /// BaseLineArray[0].
        /// </summary>
        private AspDataBase.Model.Db051_AspModelSectionColumnConcrete concreteModel { get; set; }

        /// <summary>
        /// Axial bar records, with row 0 from the section record and row 1 from the bottom record;
        /// column 0 is main bars, 1 second main bars and 2 the bars written as axial, matching
        /// lookup kinds 1 to 3.
        /// </summary>
        private AspDataBase.Model.Db052_AspModelSectionColumn[,] axialBarModelArray
        {
            get
            {
                if (m_aryModeBarAxial == null)
                {
                    m_aryModeBarAxial = new AspDataBase.Model.Db052_AspModelSectionColumn[2,3];
                }
                return m_aryModeBarAxial;
            }
        }

        /// <summary>
        /// Bar materials for the three row 0 axial bar records, in the same column order; bottom
        /// bars have no material entry.
        /// </summary>
        private AspDataBase.Model.Db002_AspModelMaterialBar[] axialBarMaterialModelArray
        {
            get
            {
                if (m_aryModelMaterialBarAxial == null)
                {
                    m_aryModelMaterialBarAxial = new AspDataBase.Model.Db002_AspModelMaterialBar[3];
                }
                return m_aryModelMaterialBarAxial;
            }
        }

        /// <summary>
        /// Hoop records, index 0 from the section record and index 1 from the bottom record.
        /// </summary>
        private AspDataBase.Model.Db055_AspModelSectionHoop[] hoopBarModelArray
        {
            get
            {
                if (m_aryModelBarHoop == null)
                {
                    m_aryModelBarHoop = new AspDataBase.Model.Db055_AspModelSectionHoop[2];
                }
                return m_aryModelBarHoop;
            }
        }

        /// <summary>
        /// Steel shape records, index 0 for the ALL or TOP part and 1 for the BOTTOM part; the SRC
        /// builder reads them back by the same index as the S part list.
        /// </summary>
        private AspDataBase.Model.Db059_AspModelSectionColumnSteel[] steelModelArray
        {
            get
            {
                if (m_aryModelSteel == null)
                {
                    m_aryModelSteel = new AspDataBase.Model.Db059_AspModelSectionColumnSteel[2];
                }
                return m_aryModelSteel;
            }
        }

        /// <summary>
        /// Steel materials per part row; column 0 is looked up with the flange thickness Tf and
        /// column 1 with the web thickness Tw.
        /// </summary>
        private AspDataBase.Model.Db003_AspModelMaterialSteel[,] steelMaterialModelArray
        {
            get
            {
                if (m_aryModelMaterialSteel == null)
                {
                    m_aryModelMaterialSteel = new AspDataBase.Model.Db003_AspModelMaterialSteel[2,2];        
                }
                return m_aryModelMaterialSteel;
            }
        }
        # endregion

        # region Private 変数
        /// <summary>
        /// Backing arrays, created on first read through their properties and then kept for the
        /// object's lifetime, so entries from one build stay visible to a later build on the same
        /// instance.
        /// </summary>
        private AspDataBase.Model.Db052_AspModelSectionColumn[,] m_aryModeBarAxial;
        private AspDataBase.Model.Db002_AspModelMaterialBar[] m_aryModelMaterialBarAxial;
        private AspDataBase.Model.Db055_AspModelSectionHoop[] m_aryModelBarHoop;
        private AspDataBase.Model.Db059_AspModelSectionColumnSteel[] m_aryModelSteel;
        private AspDataBase.Model.Db003_AspModelMaterialSteel[,] m_aryModelMaterialSteel;
        # endregion

        /// <summary>
        /// 処理本体
        /// </summary>
        protected override bool onDo()
        {
            // This local shadows the sectionModel property; createSection sets the property itself
            // from the same AspModel.
            var sectionModel = this.AspModel as AspDataBase.Model.Db047_AspModelSectionColumn;

            // Walks every model looking for column members that point to this section; if none
            // lies on the section's floor, nothing is created and onDo still returns true.
            foreach (AspDataBase.Model.AspModelAbst model in this.ModelMng.ModelList)
            {
                // 柱部材モデルのみ対象
                if (model.GetType() != typeof(AspDataBase.Model.Db024_AspModelMemberColumn)) continue;
                var memberColumn = model as AspDataBase.Model.Db024_AspModelMemberColumn;

                if (memberColumn.SectionNo != sectionModel.No)
                {
                    continue;
                }
                // フロア決定
                int iFloorNumberMember = getFloorNo(memberColumn.LayerNoArray[0]);
                // Both layer numbers are turned into floor numbers, so a member whose first layer
                // differs from the section's layer still matches when getFloorNo maps both to the
                // same floor.
                int iFloorNumberSection = getFloorNo(sectionModel.LayerNo);

                // A section is emitted only for members whose first layer lies on the same floor
                // as the section's layer. The first such member makes the one section of this
                // record.
                if (iFloorNumberMember == iFloorNumberSection)
                {
                    this.FloorNo = iFloorNumberMember;
                    createSection();
                    break;
                }
            }

            // The result of createSection is not passed on; onDo returns true either way.
            return true;
        }

        /// <summary>
        /// 断面生成
        /// </summary>
        private bool createSection()
        {
            bool bRet = true;
            // Stores the record in the property that all builders read.
            this.sectionModel = this.AspModel as AspDataBase.Model.Db047_AspModelSectionColumn;
            // SRC is the default, and the tests below narrow it. For example, ConcreteNo 5 with
            // bars {0,0,0} and steel {7,0} gives CFT; ConcreteNo 0 with no bars gives S whatever
            // the steel; steel {0,0} with concrete or bars gives RC; steel together with bars
            // gives SRC.
            Type typeSection = typeof(StbSecColumn_SRC);

            if (this.sectionModel.ConcreteNo == 0
                && this.sectionModel.AxialBarNoArray[0] == 0
                && this.sectionModel.AxialBarNoArray[1] == 0
                && this.sectionModel.AxialBarNoArray[2] == 0)
            {
                // S柱
                typeSection = typeof(StbSecColumn_S);
            }
            else
            {
                if (this.sectionModel.SteelNoArray[0] == 0 && this.sectionModel.SteelNoArray[1] == 0)
                {
                    // RC柱
                    typeSection = typeof(StbSecColumn_RC);
                }
                else
                {
                    if (this.sectionModel.AxialBarNoArray[0] == 0
                        && this.sectionModel.AxialBarNoArray[1] == 0
                        && this.sectionModel.AxialBarNoArray[2] == 0)
                    {
                        // CFT柱
                        typeSection = typeof(StbSecColumn_CFT);
                    }
                }
            }

            // Creates the chosen type through its parameterless constructor; the cast in each
            // branch selects the matching createSectionStbModel overload, which also adds the
            // result to the model.
            object modelStbSection = Activator.CreateInstance(typeSection);
            if (typeSection == typeof(StbSecColumn_RC))
            {
                this.createSectionStbModel(modelStbSection as StbSecColumn_RC);
            }
            else if (typeSection == typeof(StbSecColumn_S))
            {
                this.createSectionStbModel(modelStbSection as StbSecColumn_S);
            }
            else if (typeSection == typeof(StbSecColumn_SRC))
            {
                this.createSectionStbModel(modelStbSection as StbSecColumn_SRC);
            }
            else if (typeSection == typeof(StbSecColumn_CFT))
            {
                this.createSectionStbModel(modelStbSection as StbSecColumn_CFT);
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Fills an RC column from the section record (names, bar diameters and strengths, covers,
        /// concrete outline, bar arrangement) and appends it to StbSecColumn_RCs; the SRC builder
        /// calls this on a temporary object and removes it again.
        /// </summary>
        private void createSectionStbModel(StbSecColumn_RC modelStbSection)
        {
            modelStbSection.Id = getSectionId(sectionModel, false, false);
            this.sectionNameModel = this.ModelMng.GetDb10SectionNameModel(this.sectionModel.No);
            modelStbSection.Name = this.sectionNameModel.Name;
            this.floorNameModel = this.ModelMng.GetDb6FloorNameModel(this.sectionModel.LayerNo);
            modelStbSection.Floor = this.floorNameModel.Name;
            modelStbSection.ColumnKind = StbSecColumn_RC.EnumKindClm.COLUMN;
            // GetLength(1) is 3, so there is one pass per bar kind, and the kind passed to the
            // lookup is i + 1.
            for (int i = 0; i < axialBarModelArray.GetLength(1); i++)
            {
                axialBarModelArray[0, i] = this.ModelMng.GetDb52ColumnSectionModel(sectionModel.AxialBarNoArray[i], i + 1);
                // A missing bar record leaves its material slot as it was, and the diameter and
                // strength for that kind below are then set only if the slot already held a
                // material.
                if (axialBarModelArray[0, i] != null)
                {
                    axialBarMaterialModelArray[i] = this.ModelMng.GetDb2BarMaterialModel(axialBarModelArray[0, i].MaterialNo);
                }
            }
            hoopBarModelArray[0] = this.ModelMng.GetDb55HoopSectionModel(sectionModel.HoopBarNo);
            if (hoopBarModelArray[0] != null)
            {
                hoopBarMaterialModel = this.ModelMng.GetDb2BarMaterialModel(hoopBarModelArray[0].BarMaterialNo);
            }

            if (axialBarMaterialModelArray[0] != null) modelStbSection.DiameterBarMain = axialBarMaterialModelArray[0].DiameterName;
            if (axialBarMaterialModelArray[1] != null) modelStbSection.DiameterBar2ndMain = axialBarMaterialModelArray[1].DiameterName;
            if (axialBarMaterialModelArray[2] != null) modelStbSection.DiameterAxial = axialBarMaterialModelArray[2].DiameterName;
            if (hoopBarMaterialModel != null) modelStbSection.DiameterBarBand = hoopBarMaterialModel.DiameterName;
            // Spacing bars are not read from any record, so both spacing fields stay null.
            modelStbSection.DiameterBarSpacing = null;

            // Concrete strength comes from the floor chosen in onDo, not from concreteModel.
            modelStbSection.StrengthConcrete = this.getConcreteStrength(AspDataBase.Model.AspModelAbst.TypeMember.Column, this.FloorNo, 10);
            if (axialBarMaterialModelArray[0] != null) modelStbSection.StrengthBarMain = axialBarMaterialModelArray[0].MaterialName;
            if (axialBarMaterialModelArray[1] != null) modelStbSection.StrengthBar2ndMain = axialBarMaterialModelArray[1].MaterialName;
            if (axialBarMaterialModelArray[2] != null) modelStbSection.StrengthAxial = axialBarMaterialModelArray[2].MaterialName;
            if (hoopBarMaterialModel != null) modelStbSection.StrengthBarBand = hoopBarMaterialModel.MaterialName;
            modelStbSection.StrengthBarSpacing = null;

            if (axialBarModelArray[0, 0] != null)
            {
                // Cover values are scaled by 0.1, so a stored 500 becomes 50.0. Covers, corner bar
                // kind and bar interval are written only when the main bar record exists.
                modelStbSection.StartCoverDepthX = axialBarModelArray[0, 0].CoverArray[0] * 0.1;
                modelStbSection.EndCoverDepthX = axialBarModelArray[0, 0].CoverArray[1] * 0.1;
                modelStbSection.StartCoverDepthY = axialBarModelArray[0, 0].CoverArray[2] * 0.1;
                modelStbSection.EndCoverDepthY = axialBarModelArray[0, 0].CoverArray[3] * 0.1;

                // The checks run in order, and a later one overrides an earlier one. If only flag
                // 0 is set the result is DIR_X, if only flag 1 is set it is DIR_Y, and if both
                // are set it is DIR_XY. NONE is kept when neither flag is positive.
                StbSecColumn_RC.EnumKindBarCorner cbarCorner = StbSecColumn_RC.EnumKindBarCorner.NONE;
                if (axialBarModelArray[0, 0].ExistRebarNearArray[0] > 0) cbarCorner = StbSecColumn_RC.EnumKindBarCorner.DIR_X;
                if (axialBarModelArray[0, 0].ExistRebarNearArray[1] > 0) cbarCorner = StbSecColumn_RC.EnumKindBarCorner.DIR_Y;
                if (axialBarModelArray[0,0].ExistRebarNearArray[0] > 0 && axialBarModelArray[0,0].ExistRebarNearArray[1] > 0) cbarCorner = StbSecColumn_RC.EnumKindBarCorner.DIR_XY;
                modelStbSection.CornerBarKind = cbarCorner;

                double dInterval = 0;
                if (axialBarModelArray[0, 0] != null && axialBarModelArray[0, 1] != null)
                {
                    // The interval is the cover difference between second main and main bars,
                    // scaled by 0.1 and floored at zero. For example, covers 650 and 500 give
                    // 15.0, while 450 against 500 gives 0.
                    dInterval = (axialBarModelArray[0, 1].CoverArray[0] - axialBarModelArray[0, 0].CoverArray[0]) * 0.1;
                    if (dInterval < 0) dInterval = 0;
                }
                modelStbSection.BarInterval = dInterval;

            }

            // The new concrete holder gets exactly one of rectClm or roundClm.
            modelStbSection.Concrete = new StbMngSecConcreteClm();
            // The lookup result is used without a null test, so a record for ConcreteNo has to
            // exist.
            this.concreteModel = this.ModelMng.GetDb51ColumnSectionModel(this.sectionModel.ConcreteNo);
            if (this.concreteModel.BaseLineArray[1] != 0)
            {
                // 矩形
                modelStbSection.Concrete.rectClm = new StbSecConcreteClmRect();
                modelStbSection.Concrete.rectClm.Dx = this.concreteModel.BaseLineArray[0];
                modelStbSection.Concrete.rectClm.Dy = this.concreteModel.BaseLineArray[1];
            }
            else
            {
                modelStbSection.Concrete.roundClm = new StbSecConcreteClmRound();
                modelStbSection.Concrete.roundClm.Diameter = this.concreteModel.BaseLineArray[0];
            }

            Type typePart;
            // A bottom record selects the Not_Same part types; the outline test is the same one
            // used for the concrete, so rectangle parts always go with rectangle concrete.
            this.rcBottomSectionModel = this.ModelMng.GetDb48ColumnSectionModel(this.sectionModel.No, this.sectionModel.LayerNo);
            typePart = typeof(StbSecRect_Column_Same );
            if (this.concreteModel.BaseLineArray[1] != 0)
            {
                typePart = typeof(StbSecRect_Column_Same);
                if (this.rcBottomSectionModel != null)
                {
                    typePart = typeof(StbSecRect_Column_Not_Same );
                }
            }
            else
            {
                typePart = typeof(StbSecCircle_Column_Same );
                if (this.rcBottomSectionModel != null)
                {
                    typePart = typeof(StbSecCircle_Column_Not_Same );
                }
            }
            if (this.rcBottomSectionModel != null)
            {
                // Row 1 gets only bottom bar and hoop records; their materials are not looked up,
                // because the parts use only counts and pitch.
                for (int i = 0; i < axialBarModelArray.GetLength(1); i++)
                {
                    axialBarModelArray[1, i] = this.ModelMng.GetDb52ColumnSectionModel(rcBottomSectionModel.AxialBarNoArray[i], i + 1);
                }
                hoopBarModelArray[1] = this.ModelMng.GetDb55HoopSectionModel(rcBottomSectionModel.HoopBarNo);
            }
            // The part type is chosen by comparing type names; Same parts are filled from row 0
            // only.
            if (typePart.Name == typeof(StbSecRect_Column_Same).Name)
            {
                modelStbSection.BarArrangement.Add(new StbSecRect_Column_Same());
                this.createPartStbModel(modelStbSection.BarArrangement.RectSame, 0);
            }
            else
            {
                if (typePart.Name == typeof(StbSecRect_Column_Not_Same).Name)
                {
                    // Bottom is added first and filled from row 1 (the bottom section record),
                    // and top second from row 0 (the top section record).
                    modelStbSection.BarArrangement.Add(new StbSecRect_Column_Not_Same() { Position = StbSecRect_Column_Not_Same.EnumPosClmRect.BASE });
                    modelStbSection.BarArrangement.Add(new StbSecRect_Column_Not_Same() { Position = StbSecRect_Column_Not_Same.EnumPosClmRect.TOP });
                    this.createPartStbModel(modelStbSection.BarArrangement[0] as StbSecRect_Column_Not_Same, 1);
                    this.createPartStbModel(modelStbSection.BarArrangement[1] as StbSecRect_Column_Not_Same, 0);
                }
                else
                {
                    if (typePart.Name == typeof(StbSecCircle_Column_Same).Name)
                    {
                        modelStbSection.BarArrangement.Add(new StbSecCircle_Column_Same());
                        this.createPartStbModel(modelStbSection.BarArrangement.CircleSame, 0);
                    }
                    else
                    {
                        if (typePart.Name == typeof(StbSecCircle_Column_Not_Same).Name)
                        {
                            modelStbSection.BarArrangement.Add(new StbSecCircle_Column_Not_Same() { Position = StbSecCircle_Column_Not_Same.EnumPosClmRound.BASE });
                            modelStbSection.BarArrangement.Add(new StbSecCircle_Column_Not_Same() { Position = StbSecCircle_Column_Not_Same.EnumPosClmRound.TOP });
                            this.createPartStbModel(modelStbSection.BarArrangement[0] as StbSecCircle_Column_Not_Same, 1);
                            this.createPartStbModel(modelStbSection.BarArrangement[1] as StbSecCircle_Column_Not_Same, 0);
                        }
                    }
                }
            }
            // Appending here makes the section part of the model; the SRC builder relies on this
            // to find and remove it.
            this.StBridgeMngModel.Root_StbModel.SectionMngModel.StbSecColumn_RCs.Add(modelStbSection);
        }

        private void createPartStbModel(StbSecRect_Column_Same modelStbPart, int nPosition)
        {
            // Bar counts per side are BarCountArray[0] along X and [2] along Y, and the perimeter
            // total counts each corner once. For example, 4 along X and 3 along Y give (4 + 3) * 2
            // - 4 = 10, while 1 and 1 give -0 clamped to 0.
            int x = 0;
            int y = 0;
            if (axialBarModelArray[nPosition, 0] != null)
            {
                modelStbPart.MainTop1stXCount = axialBarModelArray[nPosition, 0].BarCountArray[0];
                modelStbPart.MainTop1stYCount = axialBarModelArray[nPosition, 0].BarCountArray[2];
                x = (axialBarModelArray[nPosition, 0].BarCountArray[0] + axialBarModelArray[nPosition, 0].BarCountArray[2]) * 2 - 4;
                if (x < 0) x = 0;
            }
            // Second layer counts are always written as zero.
            modelStbPart.MainTop2ndXCount = 0;
            modelStbPart.MainTop2ndYCount = 0;

            if (axialBarModelArray[nPosition, 1] != null)
            {
                modelStbPart.SubMainTop1stXCount = axialBarModelArray[nPosition, 1].BarCountArray[0];
                modelStbPart.SubMainTop1stYCount = axialBarModelArray[nPosition, 1].BarCountArray[2];
                y = (axialBarModelArray[nPosition, 1].BarCountArray[0] + axialBarModelArray[nPosition, 1].BarCountArray[2]) * 2 - 4;
                if (y < 0) y = 0;
            }
            modelStbPart.SubMainTop2ndXCount = 0;
            modelStbPart.SubMainTop2ndYCount = 0;
            // MainTotalCount adds the main and second main perimeter totals, e.g. 10 + 6 = 16; a
            // missing record contributes 0.
            modelStbPart.MainTotalCount = x + y;

            int iAxial = 0;
            if (axialBarModelArray[nPosition, 2] != null)
            {
                // Axial bars use the same perimeter rule on the column 2 record.
                iAxial = (axialBarModelArray[nPosition, 2].BarCountArray[0] + axialBarModelArray[nPosition, 2].BarCountArray[2]) * 2 - 4;
                if (iAxial < 0) iAxial = 0;
            }
            modelStbPart.AxisCount = iAxial;

            // Band counts come from hoop BarCountArray[1] for X and [2] for Y; with no hoop
            // record, the band and spacing fields are left as they were.
            if (this.hoopBarModelArray[nPosition] != null)
            {
                modelStbPart.BandPitch = this.hoopBarModelArray[nPosition].Pitch;
                modelStbPart.BandCountX = this.hoopBarModelArray[nPosition].BarCountArray[1];
                modelStbPart.BandCountY = this.hoopBarModelArray[nPosition].BarCountArray[2];
                modelStbPart.SpacePitch = 0;
                modelStbPart.SpaceCountX = 0;
                modelStbPart.SpaceCountY = 0;
            }
        }

        private void createPartStbModel(StbSecCircle_Column_Same modelStbPart, int nPosition)
        {
            // A circle takes BarCountArray[0] of the column 0 and column 2 records directly,
            // without the perimeter rule; second main bars in column 1 are not written, and a
            // missing record gives zero.
            modelStbPart.MainCount = axialBarModelArray[nPosition, 0] != null ? axialBarModelArray[nPosition, 0].BarCountArray[0] : 0;
            modelStbPart.AxisCount = axialBarModelArray[nPosition, 2] != null ? axialBarModelArray[nPosition, 2].BarCountArray[0] : 0;
            modelStbPart.BandPitch = this.hoopBarModelArray[nPosition] != null ? this.hoopBarModelArray[nPosition].Pitch : 0;
            modelStbPart.BandCount = this.hoopBarModelArray[nPosition] != null ? this.hoopBarModelArray[nPosition].BarCountArray[1] : 0;
            modelStbPart.SpacePitch = 0;
            modelStbPart.SpaceCountX = 0;
            modelStbPart.SpaceCountY = 0;
        }

        private void createSectionStbModel(StbSecColumn_S modelStbSection)
        {
            modelStbSection.Id = getSectionId(sectionModel, false, false);
            this.sectionNameModel = this.ModelMng.GetDb10SectionNameModel(this.sectionModel.No);
            modelStbSection.Name = this.sectionNameModel.Name;
            this.floorNameModel = this.ModelMng.GetDb6FloorNameModel(this.sectionModel.LayerNo);
            modelStbSection.Floor = this.floorNameModel.Name;
            modelStbSection.ColumnKind = StbSecColumn_S.EnumKindClm.COLUMN;
            // iD picks the steel slot. It is 1 only when slot 0 is zero and slot 1 is nonzero:
            // {0,8} uses 8 with direction true, and {7,8} uses 7 with direction false.
            int iD = 0;
            if (this.sectionModel.SteelNoArray[0] == 0 && this.sectionModel.SteelNoArray[1] != 0) iD = 1;
            modelStbSection.direction = iD == 1 ? true : false;
            modelStbSection.BaseType = StbSecColumn_S.EnumBaseTypeClmS.EXPOSE;
            // A bottom steel record with at least one nonzero steel number switches from one ALL
            // part to TOP and BOTTOM parts.
            this.sBottomSectionModel = this.ModelMng.GetDb49ColumnSectionModel(this.sectionModel.No, this.sectionModel.LayerNo);

            if (this.sBottomSectionModel == null || (this.sBottomSectionModel != null && this.sBottomSectionModel.SteelNoArray[0] == 0 && this.sBottomSectionModel.SteelNoArray[1] == 0))
            {
                this.steelModelArray[0] = this.ModelMng.GetDb59ColumnSectionModel(this.sectionModel.SteelNoArray[iD]);
                // Materials are looked up only when the shape record has at least two material
                // numbers; the last argument differs per branch and part and is passed through
                // unchanged.
                if (this.steelModelArray[0] != null && this.steelModelArray[0].MaterialNoArray.Length >= 2)
                {
                    this.steelMaterialModelArray[0, 0] = this.ModelMng.GetDb3SteelMaterialModel(this.steelModelArray[0].MaterialNoArray[0], this.steelModelArray[0].Tf, 11);
                    this.steelMaterialModelArray[0, 1] = this.ModelMng.GetDb3SteelMaterialModel(this.steelModelArray[0].MaterialNoArray[1], this.steelModelArray[0].Tw, 12);
                }
                modelStbSection.Steel.Add(new StbSecSteelClm() { Position = StbSecSteelClm.EnumPosClmSteel.ALL });
                // Steel[0] is the part just added, filled from row 0 of the steel arrays.
                this.createPartStbModel(modelStbSection.Steel[0], 0);
            }
            else
            {
                this.steelModelArray[0] = this.ModelMng.GetDb59ColumnSectionModel(this.sectionModel.SteelNoArray[iD]);
                if (this.steelModelArray[0] != null && this.steelModelArray[0].MaterialNoArray.Length >= 2)
                {
                    this.steelMaterialModelArray[0, 0] = this.ModelMng.GetDb3SteelMaterialModel(this.steelModelArray[0].MaterialNoArray[0], this.steelModelArray[0].Tf, 111);
                    this.steelMaterialModelArray[0, 1] = this.ModelMng.GetDb3SteelMaterialModel(this.steelModelArray[0].MaterialNoArray[1], this.steelModelArray[0].Tw, 112);
                }
                modelStbSection.Steel.Add(new StbSecSteelClm() { Position = StbSecSteelClm.EnumPosClmSteel.TOP });
                this.createPartStbModel(modelStbSection.Steel[0], 0);

                int iD2 = 0;
                // iD2 repeats the test on the section record's steel numbers, not the bottom
                // record's, so the bottom steel number is read from the same slot as the top one.
                if (this.sectionModel.SteelNoArray[0] == 0 && this.sectionModel.SteelNoArray[1] != 0) iD2 = 1;
                this.steelModelArray[1] = this.ModelMng.GetDb59ColumnSectionModel(this.sBottomSectionModel.SteelNoArray[iD2]);
                if (this.steelModelArray[1] != null && this.steelModelArray[1].MaterialNoArray.Length >= 2)
                {
                    this.steelMaterialModelArray[1, 0] = this.ModelMng.GetDb3SteelMaterialModel(this.steelModelArray[1].MaterialNoArray[0], this.steelModelArray[1].Tf, 211);
                    this.steelMaterialModelArray[1, 1] = this.ModelMng.GetDb3SteelMaterialModel(this.steelModelArray[1].MaterialNoArray[1], this.steelModelArray[1].Tw, 212);
                }
                modelStbSection.Steel.Add(new StbSecSteelClm() { Position = StbSecSteelClm.EnumPosClmSteel.BOTTOM});
                // Steel[1] is the BOTTOM part, filled from row 1, which keeps part index and array
                // row aligned for the SRC builder.
                this.createPartStbModel(modelStbSection.Steel[1], 1);
            }
            modelStbSection.Product = null;
            // For a plain S column the section stays in this list; the SRC and CFT builders remove
            // it again.
            this.StBridgeMngModel.Root_StbModel.SectionMngModel.StbSecColumn_Ss.Add(modelStbSection);
        }

        private void createPartStbModel(StbSecSteelClm modelStbPart, int nPosition)
        {
            // Where the record for a row is missing, Shape, MainStrength or WebStrength is left
            // untouched.
            if (this.steelModelArray[nPosition] != null) modelStbPart.Shape = this.steelModelArray[nPosition].Name;
            if (this.steelMaterialModelArray[nPosition, 0] != null) modelStbPart.MainStrength = this.steelMaterialModelArray[nPosition, 0].MaterialName;
            if (this.steelMaterialModelArray[nPosition, 1] != null) modelStbPart.WebStrength = this.steelMaterialModelArray[nPosition, 1].MaterialName;
        }


        /// <summary>
        /// An SRC column is the RC column's figure and bars plus the S column's steel parts. Both
        /// are built by their own branches and taken out of their lists again.
        /// </summary>
        private void createSectionStbModel(StbSecColumn_SRC modelStdSection)
        {
            // Each inner builder appends its result to a list, and removing it right after leaves
            // only the combined section in the model. Both builders read the same sectionModel, so
            // they produce the same Id, name and floor.
            StbSecColumn_RC modelRC = new StbSecColumn_RC();
            this.createSectionStbModel(modelRC);
            this.StBridgeMngModel.Root_StbModel.SectionMngModel.StbSecColumn_RCs.Remove(modelRC);
            StbSecColumn_S modelS = new StbSecColumn_S();
            this.createSectionStbModel(modelS);
            this.StBridgeMngModel.Root_StbModel.SectionMngModel.StbSecColumn_Ss.Remove(modelS);

            // Identity, covers and bar data come from the RC build.
            modelStdSection.Id = modelRC.Id;
            modelStdSection.Name = modelRC.Name;
            modelStdSection.Floor = modelRC.Floor;
            modelStdSection.ColumnKind = modelRC.ColumnKind;
            modelStdSection.StartCoverDepthX = modelRC.StartCoverDepthX;
            modelStdSection.EndCoverDepthX = modelRC.EndCoverDepthX;
            modelStdSection.StartCoverDepthY = modelRC.StartCoverDepthY;
            modelStdSection.EndCoverDepthY = modelRC.EndCoverDepthY;
            // Both corner enums list NULL, NONE, DIR_X, DIR_Y and DIR_XY in the same order.
            modelStdSection.CornerBarKind = (StbSecColumn_SRC.EnumKindBarCornerClmSRC)modelRC.CornerBarKind;
            modelStdSection.BarInterval = modelRC.BarInterval;
            modelStdSection.DiameterMain = modelRC.DiameterBarMain;
            modelStdSection.StrengthMain = modelRC.StrengthBarMain;
            modelStdSection.DiameterBar2ndMain = modelRC.DiameterBar2ndMain;
            modelStdSection.StrengthBar2ndMain = modelRC.StrengthBar2ndMain;
            modelStdSection.DiameterBarBand = modelRC.DiameterBarBand;
            modelStdSection.StrengthBarBand = modelRC.StrengthBarBand;
            modelStdSection.StrengthConcrete = modelRC.StrengthConcrete;
            modelStdSection.Concrete = modelRC.Concrete;
            // The RC arrangement parts, one Same part or BASE then TOP, keep their order here.
            modelStdSection.BarArrangement.AddRange(modelRC.BarArrangement);

            for (int i = 0; i < modelS.Steel.Count; i++)
            {
                // The S part at index i was filled from row i of the steel array. Its type code
                // picks the shape element: 3 and 4 are boxes, 5 a pipe, the others an H.
                StbSecSteelClm steelS = modelS.Steel[i];
                // Position is converted by its enum value, so TOP, BOTTOM and ALL must keep
                // matching values in both enums.
                StbSecSteelColumn_SRC steelSRC = new StbSecSteelColumn_SRC() { Position = (StbSecSteelColumn_SRC.EnumPosClmSRCSteel)steelS.Position };
                // A missing shape record counts as type 0 and falls through to the H shape.
                int nType = this.steelModelArray[i] != null ? this.steelModelArray[i].Type : 0;
                if (nType == 3 || nType == 4)
                {
                    steelSRC.BuildUpShape = StbSecSteelColumn_SRC.EnumShape.BOX;
                    steelSRC.ShapeBox = new StbSecColumn_SRC_ShapeBox() { Shape = steelS.Shape, MainStrength = steelS.MainStrength, WebStrength = steelS.WebStrength };
                }
                else if (nType == 5)
                {
                    steelSRC.BuildUpShape = StbSecSteelColumn_SRC.EnumShape.PIPE;
                    steelSRC.ShapePipe = new StbSecColumn_SRC_ShapePipe() { Fig = steelS.Shape, MainStrength = steelS.MainStrength };
                }
                else
                {
                    steelSRC.ShapeH = new StbSecColumn_SRC_ShapeH() { Fig = steelS.Shape, StrengthMain = steelS.MainStrength, StrengthWeb = steelS.WebStrength };
                }
                modelStdSection.Steel.Add(steelSRC);
            }
            // Only the combined section is added, to SrcColumnSecModelList.
            this.StBridgeMngModel.Root_StbModel.SectionMngModel.SrcColumnSecModelList.Add(modelStdSection);
        }

        /// <summary>
        /// A CFT column is the S column's steel parts with the concrete strength of the RC column.
        /// </summary>
        private void createSectionStbModel(StbSecColumn_CFT modelStdSection)
        {
            // The S section is built and removed from StbSecColumn_Ss, so only the CFT section
            // stays in the model.
            StbSecColumn_S modelS = new StbSecColumn_S();
            this.createSectionStbModel(modelS);
            this.StBridgeMngModel.Root_StbModel.SectionMngModel.StbSecColumn_Ss.Remove(modelS);

            modelStdSection.Id = modelS.Id;
            modelStdSection.Name = modelS.Name;
            modelStdSection.Floor = modelS.Floor;
            modelStdSection.ColumnKind = modelS.ColumnKind;
            modelStdSection.direction = modelS.direction;
            // Each steel part is copied field by field into a CFT part, in the same order and
            // position.
            foreach (StbSecSteelClm steelS in modelS.Steel)
            {
                modelStdSection.Steel.Add(new StbSecSteelClmCFT() { Position = steelS.Position, Shape = steelS.Shape, MainStrength = steelS.MainStrength, WebStrength = steelS.WebStrength });
            }
            // Uses the floor stored by onDo, with the same call as the RC builder.
            modelStdSection.ConcreteStrength = this.getConcreteStrength(AspDataBase.Model.AspModelAbst.TypeMember.Column, this.FloorNo, 10);
            this.StBridgeMngModel.Root_StbModel.SectionMngModel.CftColumnSecModelList.Add(modelStdSection);
        }

    }

}
