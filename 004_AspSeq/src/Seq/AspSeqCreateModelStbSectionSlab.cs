/*
 * Converts one slab section of the source model into an ST-Bridge RC slab section and adds it to
 * the output section list. onDo looks through the member list for a slab member that uses this
 * section. The first match sets FloorNo and calls createSection, so a section that no slab member
 * uses produces no output. createSectionStbModel then reads the two direction bar records into
 * barModelArray and fills in the name, covers, concrete profile and up to six bar entries per
 * direction. FloorNo, sectionModel and barModelArray are instance state that these steps share, so
 * FloorNo must be set before the section is built.
 */
using System;
using StbDataBase;
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace AspSeq.Seq
{
    /// <summary>
    /// 床版断面変換処理
    /// </summary>
    class AspSeqCreateModelStbSectionSlab : AspSeqCreateModelStbAbst
    {
        #region フィールド
        //床版断面        
        private Db081_AspModelSectionSlabBar[] m_aryModelBar;
        #endregion

        #region プロパティ
        /// <summary>
        /// 床版断面モデルの出力を抑制する階以下か
        /// </summary>
        /// <remarks>
        /// ・最上位にない地中梁にスラブを適用しない例に対応
        /// ・IPDと別のセクションにした場合、部材とはレベルで判定するので抑制する子とが必要
        /// </remarks>
        private int FloorNo { set;  get; }
        /// <summary>
        /// モデルに変換する床版断面
        /// </summary>
        private Db080_AspModelSectionSlab sectionModel { set; get; }
        /// <summary>
        /// 変換する鉄筋モデル配列
        /// </summary>
        private Db081_AspModelSectionSlabBar[] barModelArray
        {
            // The two-slot array is created on first access. Slot 0 holds the first-direction bar
            // record and slot 1 the second. A slot that is null makes every bar of that direction
            // come out with pitch 0.
            get
            {
                if (m_aryModelBar == null)
                {
                    m_aryModelBar = new Db081_AspModelSectionSlabBar[2];
                }
                return m_aryModelBar;
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 変換処理
        /// </summary>
        /// <returns>処理成功時はtrue、それ以外はfalse</returns>
        protected override bool onDo()
        {
            // onDo returns true on every path, whether or not a member using this section was
            // found.
            bool result = true;

            // 床版断面モデル
            Db080_AspModelSectionSlab section = AspModel as Db080_AspModelSectionSlab;

            //床断面が使われている梁部材を検索
            //部材
            foreach (AspModelAbst member in ModelMng.ModelList)
            {
                // The comparison checks the exact type, so a type derived from
                // Db030_AspModelMemberSlab is skipped as well.
                if (member.GetType() != typeof(Db030_AspModelMemberSlab))
                {
                    continue;
                }

                Db030_AspModelMemberSlab memberSec = (Db030_AspModelMemberSlab)member;

                // Only members that use this section go on; the first one makes the one section
                // entry.
                if (memberSec.SectionNo != section.No)
                {
                    continue;
                }
                //最上位確認
                FloorNo = getFloorNo(memberSec.LayerNo);

                // FloorNo is assigned just before this call because the concrete strength lookup
                // in createSectionStbModel reads it. The bool that createSection returns is not
                // used.
                this.createSection();
                break;
            }
            return result;
        }

        #region 床版モデル生成
        private bool createSection()
        {
            bool isNewModel = true;

            // リストからアスパ断面検索
            sectionModel = AspModel as Db080_AspModelSectionSlab;

            // The instance is created by reflection from this type. It is filled only when the
            // type is StbSecSlab_RC. Any other type returns false without adding a section.
            Type typeStbSection = typeof(StbSecSlab_RC);

            object o = Activator.CreateInstance(typeStbSection);

            if (typeStbSection == typeof(StbSecSlab_RC))
            {
                createSectionStbModel(o as StbSecSlab_RC);
            }
            else
            {
                isNewModel = false;
            }

            return isNewModel;
        }
        private void createSectionStbModel(StbSecSlab_RC modelStbSection)
        {
            // The section id comes from the shared getSectionId helper, called with both flags
            // false.
            modelStbSection.Id = this.getSectionId(sectionModel, false, false);
            // If no name record exists for the section number, Name is left unset.
            Db010_AspModelNameSection sectionName = ModelMng.GetDb10SectionNameModel(sectionModel.No);
            if (sectionName != null)
            {
                modelStbSection.Name = sectionName.Name;
            }
            //鉄筋
            barModelArray[0] = ModelMng.GetDb81BarSlabSectionModel(sectionModel.BarNoArray[0]);
            barModelArray[1] = ModelMng.GetDb81BarSlabSectionModel(sectionModel.BarNoArray[1]);

            modelStbSection.isFoundation = false;
            //コンクリート強度        
            modelStbSection.ConcreteStrength = this.getConcreteStrength(AspModelAbst.TypeMember.Slab, FloorNo, 30);
            // CoverArray index 0 is the bottom cover and index 1 is the top cover.
            modelStbSection.BottomCoverDepth = sectionModel.CoverArray[0];
            modelStbSection.TopCoverDepth = sectionModel.CoverArray[1];
            //コンクリート
            StbMngSecConcreteSlab concrete = new StbMngSecConcreteSlab();
            // Choosing the profile: with HaunchArray[0] = 0 and ThickArray = {200, 0}, the result
            // is a straight slab 200 deep. With haunch 0 and ThickArray = {200, 150}, it is a
            // taper from base 200 to tip 150. With haunch 600, it is a haunch with base 200,
            // centre 150 and haunch length 600.
            if (sectionModel.HaunchArray[0] == 0 && sectionModel.ThickArray[1] == 0.0)
            {
                concrete.SlabStraight = new StbSecConcreteSlabStrait();
                concrete.SlabStraight.Depth = sectionModel.ThickArray[0];
            }
            else if (sectionModel.HaunchArray[0] == 0)
            {
                concrete.SlabTaper = new StbSecConcreteSlabTaper();
                concrete.SlabTaper.BaseDepth = sectionModel.ThickArray[0];
                concrete.SlabTaper.TipDepth = sectionModel.ThickArray[1];
            }
            else
            {
                concrete.SlabHaunch = new StbSecHaunch();
                concrete.SlabHaunch.BaseDepth = sectionModel.ThickArray[0];
                concrete.SlabHaunch.CenterDepth = sectionModel.ThickArray[1];
                concrete.SlabHaunch.HaunchLength = sectionModel.HaunchArray[0];
            }
            modelStbSection.Concrete = concrete;

            //鉄筋
            StbLstBar lstBar = modelStbSection.BarArrangement;
            // Pass 0 writes the SHORT_ positions and pass 1 writes the LONG_ positions. Both
            // passes use the same slot layout of their own bar record.
            for (int index = 0; index < 2; index++)//1方向と2方向（面外、面内の順になっていると思われる）
            {
                //主筋
                Db002_AspModelMaterialBar mainBarTopModel1 = null;  //材料の切り上げ、切り捨てに依らず主筋は0が設定されているので0のみ使用
                Db002_AspModelMaterialBar mainBarTopModel2 = null;
                Db002_AspModelMaterialBar mainBarTopModel3 = null;  //材料の切り上げ、切り捨てに依らず主筋は0が設定されているので0のみ使用
                Db002_AspModelMaterialBar mainBarTopModel4 = null;
                Db002_AspModelMaterialBar mainBarCenterModel1 = null;
                Db002_AspModelMaterialBar mainBarCenterModel2 = null;
                Db002_AspModelMaterialBar mainBarCenterModel3 = null;
                Db002_AspModelMaterialBar mainBarCenterModel4 = null;
                Db002_AspModelMaterialBar mainBarBottomModel1 = null;
                Db002_AspModelMaterialBar mainBarBottomModel2 = null;
                Db002_AspModelMaterialBar mainBarBottomModel3 = null;
                Db002_AspModelMaterialBar mainBarBottomModel4 = null;
                //配力筋
                string diameterNameTop1 = null;
                string diameterNameTop2 = null;
                string diameterNameCenter1 = null;
                string diameterNameCenter2 = null;
                string diameterNameBottom1 = null;
                string diameterNameBottom2 = null;
                // When this direction has no bar record, all materials and diameter names stay
                // null and every pitch below becomes 0, so no entry is added for this direction.
                if (barModelArray[index] != null)
                {
                    // Upper materials come from EndBarMaterialNoArray, centre materials from
                    // CenterBarMaterialNoArray, and distribution materials from
                    // ColumnBarMaterialNoArray. Only slots 0 and 2 of each are read later, for the
                    // strength of the upper and lower bar.
                    mainBarTopModel1 = ModelMng.GetDb2BarMaterialModel(barModelArray[index].EndBarMaterialNoArray[0]);
                    mainBarTopModel2 = ModelMng.GetDb2BarMaterialModel(barModelArray[index].EndBarMaterialNoArray[1]);
                    mainBarTopModel3 = ModelMng.GetDb2BarMaterialModel(barModelArray[index].EndBarMaterialNoArray[2]);
                    mainBarTopModel4 = ModelMng.GetDb2BarMaterialModel(barModelArray[index].EndBarMaterialNoArray[3]);
                    mainBarCenterModel1 = ModelMng.GetDb2BarMaterialModel(barModelArray[index].CenterBarMaterialNoArray[0]);
                    mainBarCenterModel2 = ModelMng.GetDb2BarMaterialModel(barModelArray[index].CenterBarMaterialNoArray[1]);
                    mainBarCenterModel3 = ModelMng.GetDb2BarMaterialModel(barModelArray[index].CenterBarMaterialNoArray[2]);
                    mainBarCenterModel4 = ModelMng.GetDb2BarMaterialModel(barModelArray[index].CenterBarMaterialNoArray[3]);
                    mainBarBottomModel1 = ModelMng.GetDb2BarMaterialModel(barModelArray[index].ColumnBarMaterialNoArray[0]);
                    mainBarBottomModel2 = ModelMng.GetDb2BarMaterialModel(barModelArray[index].ColumnBarMaterialNoArray[1]);
                    mainBarBottomModel3 = ModelMng.GetDb2BarMaterialModel(barModelArray[index].ColumnBarMaterialNoArray[2]);
                    mainBarBottomModel4 = ModelMng.GetDb2BarMaterialModel(barModelArray[index].ColumnBarMaterialNoArray[3]);

                    // Each diameter name is built from one pair of material numbers. Pair (0,1)
                    // gives the upper bar of a group and pair (2,3) gives the lower bar.
                    diameterNameTop1 = this.getDiameterName(barModelArray[index].EndBarMaterialNoArray[0], barModelArray[index].EndBarMaterialNoArray[1]);
                    diameterNameTop2 = this.getDiameterName(barModelArray[index].EndBarMaterialNoArray[2], barModelArray[index].EndBarMaterialNoArray[3]);
                    diameterNameCenter1 = this.getDiameterName(barModelArray[index].CenterBarMaterialNoArray[0], barModelArray[index].CenterBarMaterialNoArray[1]);
                    diameterNameCenter2 = this.getDiameterName(barModelArray[index].CenterBarMaterialNoArray[2], barModelArray[index].CenterBarMaterialNoArray[3]);
                    diameterNameBottom1 = this.getDiameterName(barModelArray[index].ColumnBarMaterialNoArray[0], barModelArray[index].ColumnBarMaterialNoArray[1]);
                    diameterNameBottom2 = this.getDiameterName(barModelArray[index].ColumnBarMaterialNoArray[2], barModelArray[index].ColumnBarMaterialNoArray[3]);
                }

                StbSecStandard_Slab sectionBarA_X;
                StbSecStandard_Slab sectionBarA_Y;
                StbSecStandard_Slab sectionBarB_X;
                StbSecStandard_Slab sectionBarB_Y;
                StbSecStandard_Slab sectionBarC_X;
                StbSecStandard_Slab sectionBarC_Y;

                switch (index)
                {
                case 0:
                    #region １方向
                    //前面上端筋
                    sectionBarA_X = new StbSecStandard_Slab();
                    // Diameter and strength are set only when the material record exists.
                    // Otherwise they keep the values the new object starts with.
                    if (mainBarTopModel1 != null)
                    {
                        sectionBarA_X.BarD = diameterNameTop1;
                        sectionBarA_X.BarStrength = mainBarTopModel1.MaterialName;
                    }
                    // EndPitchArray[0] is the pitch of the upper end bar and EndPitchArray[1] that
                    // of the lower end bar. A missing bar record gives 0.
                    sectionBarA_X.BarPitch = barModelArray[index] == null ? 0d : barModelArray[index].EndPitchArray[0];
                    sectionBarA_X.Position = StbSecStandard_Slab.EnumPosition.SHORT_TOP_COLUMN;
                    // An entry is added only when its diameter is not the empty string and its
                    // pitch is nonzero. The same test guards every entry in both directions.
                    if (sectionBarA_X.BarD != "" && sectionBarA_X.BarPitch != 0.0)
                    {
                        lstBar.Add(sectionBarA_X);
                    }

                    //前面下端筋
                    sectionBarA_Y = new StbSecStandard_Slab();
                    if (mainBarTopModel3 != null)
                    {
                        sectionBarA_Y.BarD = diameterNameTop2;
                        sectionBarA_Y.BarStrength = mainBarTopModel3.MaterialName;
                    }
                    sectionBarA_Y.BarPitch = barModelArray[index] == null ? 0d : barModelArray[index].EndPitchArray[1];
                    sectionBarA_Y.Position = StbSecStandard_Slab.EnumPosition.SHORT_BOTTOM_COLUMN;
                    if (sectionBarA_Y.BarD != "" && sectionBarA_Y.BarPitch != 0.0)
                    {
                        lstBar.Add(sectionBarA_Y);
                    }

                    //中段上端筋
                    sectionBarB_X = new StbSecStandard_Slab();
                    if (mainBarCenterModel1 != null)
                    {
                        sectionBarB_X.BarD = diameterNameCenter1;
                        sectionBarB_X.BarStrength = mainBarCenterModel1.MaterialName;
                    }
                    // CenterPitchArray[0] is the upper centre pitch and CenterPitchArray[1] the
                    // lower one. The distribution-bar entries further down reuse these same two
                    // pitches.
                    sectionBarB_X.BarPitch = barModelArray[index] == null ? 0d : barModelArray[index].CenterPitchArray[0];
                    sectionBarB_X.Position = StbSecStandard_Slab.EnumPosition.SHORT_TOP_MID_CENTER;
                    if (sectionBarB_X.BarD != "" && sectionBarB_X.BarPitch != 0.0)
                    {
                        lstBar.Add(sectionBarB_X);
                    }

                    //中断下端筋
                    sectionBarB_Y = new StbSecStandard_Slab();
                    if (mainBarCenterModel3 != null)
                    {
                        sectionBarB_Y.BarD = diameterNameCenter2;
                        sectionBarB_Y.BarStrength = mainBarCenterModel3.MaterialName;
                    }
                    sectionBarB_Y.BarPitch = barModelArray[index] == null ? 0d : barModelArray[index].CenterPitchArray[1];
                    sectionBarB_Y.Position = StbSecStandard_Slab.EnumPosition.SHORT_BOTTOM_MID_CENTER;
                    if (sectionBarB_Y.BarD != "" && sectionBarB_Y.BarPitch != 0.0)
                    {
                        lstBar.Add(sectionBarB_Y);
                    }

                    //配力筋上面筋
                    sectionBarC_X = new StbSecStandard_Slab();
                    // In direction 1, the upper distribution bar needs the centre material in slot
                    // 0, a bottom diameter name and the bottom material in slot 0. Direction 2
                    // checks only the bottom material. So a missing centre material drops this bar
                    // only in direction 1.
                    if (mainBarCenterModel1 != null && diameterNameBottom1 != null && mainBarBottomModel1 != null)
                    {
                        sectionBarC_X.BarD = diameterNameBottom1;
                        sectionBarC_X.BarStrength = mainBarBottomModel1.MaterialName;
                    }
                    // This pitch is the same value as the upper centre bar's pitch, so both
                    // entries share one spacing.
                    sectionBarC_X.BarPitch = barModelArray[index] == null ? 0d : barModelArray[index].CenterPitchArray[0];
                    sectionBarC_X.Position = StbSecStandard_Slab.EnumPosition.SHORT_TOP_MID_END;
                    if (sectionBarC_X.BarD != "" && sectionBarC_X.BarPitch != 0.0)
                    {
                        lstBar.Add(sectionBarC_X);
                    }

                    //配力筋下面筋
                    sectionBarC_Y = new StbSecStandard_Slab();
                    // As with the upper distribution bar, direction 1 also requires the centre
                    // material in slot 2 before the lower distribution bar gets a diameter.
                    if (mainBarCenterModel3 != null && diameterNameBottom2 != null && mainBarBottomModel3 != null)
                    {
                        sectionBarC_Y.BarD = diameterNameBottom2;
                        sectionBarC_Y.BarStrength = mainBarBottomModel3.MaterialName;
                    }
                    sectionBarC_Y.BarPitch = barModelArray[index] == null ? 0d : barModelArray[index].CenterPitchArray[1];
                    sectionBarC_Y.Position = StbSecStandard_Slab.EnumPosition.SHORT_BOTTOM_MID_END;
                    if (sectionBarC_Y.BarD != "" && sectionBarC_Y.BarPitch != 0.0)
                    {
                        lstBar.Add(sectionBarC_Y);
                    }
                    #endregion
                    break;
                case 1:
                    #region ２方向
                    //背面上端筋
                    StbSecStandard_Slab sectionBarA_Z = new StbSecStandard_Slab();
                    if (mainBarTopModel1 != null)
                    {
                        sectionBarA_Z.BarD = diameterNameTop1;
                        sectionBarA_Z.BarStrength = mainBarTopModel1.MaterialName;
                    }
                    sectionBarA_Z.BarPitch = barModelArray[index] == null ? 0d : barModelArray[index].EndPitchArray[0];
                    sectionBarA_Z.Position = StbSecStandard_Slab.EnumPosition.LONG_TOP_COLUMN;
                    if (sectionBarA_Z.BarD != "" && sectionBarA_Z.BarPitch != 0.0)
                    {
                        lstBar.Add(sectionBarA_Z);
                    }

                    //背面下端筋
                    StbSecStandard_Slab sectionBarB_Z = new StbSecStandard_Slab();
                    if (mainBarTopModel3 != null)
                    {
                        sectionBarB_Z.BarD = diameterNameTop2;
                        sectionBarB_Z.BarStrength = mainBarTopModel3.MaterialName;
                    }
                    sectionBarB_Z.BarPitch = barModelArray[index] == null ? 0d : barModelArray[index].EndPitchArray[1];
                    sectionBarB_Z.Position = StbSecStandard_Slab.EnumPosition.LONG_BOTTOM_COLUMN;
                    if (sectionBarB_Z.BarD != "" && sectionBarB_Z.BarPitch != 0.0)
                    {
                        lstBar.Add(sectionBarB_Z);
                    }

                    //中断上端筋
                    StbSecStandard_Slab sectionBarC_Z = new StbSecStandard_Slab();
                    if (mainBarCenterModel1 != null)
                    {
                        sectionBarC_Z.BarD = diameterNameCenter1;
                        sectionBarC_Z.BarStrength = mainBarCenterModel1.MaterialName;
                    }
                    sectionBarC_Z.BarPitch = barModelArray[index] == null ? 0d : barModelArray[index].CenterPitchArray[0];
                    sectionBarC_Z.Position = StbSecStandard_Slab.EnumPosition.LONG_TOP_MID_CENTER;
                    if (sectionBarC_Z.BarD != "" && sectionBarC_Z.BarPitch != 0.0)
                    {
                        lstBar.Add(sectionBarC_Z);
                    }

                    //中断下端筋
                    StbSecStandard_Slab sectionBarD_Z = new StbSecStandard_Slab();
                    if (mainBarCenterModel3 != null)
                    {
                        sectionBarD_Z.BarD = diameterNameCenter2;
                        sectionBarD_Z.BarStrength = mainBarCenterModel3.MaterialName;
                    }
                    sectionBarD_Z.BarPitch = barModelArray[index] == null ? 0d : barModelArray[index].CenterPitchArray[1];
                    sectionBarD_Z.Position = StbSecStandard_Slab.EnumPosition.LONG_BOTTOM_MID_CENTER;
                    if (sectionBarD_Z.BarD != "" && sectionBarD_Z.BarPitch != 0.0)
                    {
                        lstBar.Add(sectionBarD_Z);
                    }

                    //配力筋上面筋
                    StbSecStandard_Slab sectionBarE_Z = new StbSecStandard_Slab();
                    // Only the bottom material is checked here, so this bar can get a diameter in
                    // direction 2 even when the centre materials are missing.
                    if (mainBarBottomModel1 != null)
                    {
                        sectionBarE_Z.BarD = diameterNameBottom1;
                        sectionBarE_Z.BarStrength = mainBarBottomModel1.MaterialName;
                    }
                    sectionBarE_Z.BarPitch = barModelArray[index] == null ? 0d : barModelArray[index].CenterPitchArray[0];
                    sectionBarE_Z.Position = StbSecStandard_Slab.EnumPosition.LONG_TOP_MID_END;
                    if (sectionBarE_Z.BarD != "" && sectionBarE_Z.BarPitch != 0.0)
                    {
                        lstBar.Add(sectionBarE_Z);
                    }

                    //配力筋下面筋
                    StbSecStandard_Slab sectionBarF_Z = new StbSecStandard_Slab();
                    if (mainBarBottomModel3 != null)
                    {
                        sectionBarF_Z.BarD = diameterNameBottom2;
                        sectionBarF_Z.BarStrength = mainBarBottomModel3.MaterialName;
                    }
                    sectionBarF_Z.BarPitch = barModelArray[index] == null ? 0d : barModelArray[index].CenterPitchArray[1];
                    sectionBarF_Z.Position = StbSecStandard_Slab.EnumPosition.LONG_BOTTOM_MID_END;
                    if (sectionBarF_Z.BarD != "" && sectionBarF_Z.BarPitch != 0.0)
                    {
                        lstBar.Add(sectionBarF_Z);
                    }
                    #endregion
                    break;
                }
            }
            // One section is added for each call. onDo makes at most one call, so each source
            // section yields at most one RC slab section.
            StBridgeMngModel.Root_StbModel.SectionMngModel.RcSlabSecModelList.Add(modelStbSection);
        }
        #endregion
        #endregion
    }
}
