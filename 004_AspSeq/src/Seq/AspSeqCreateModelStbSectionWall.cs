/*
 * Builds one ST-Bridge RC wall section for a wall-section record, but only when some wall member
 * refers to that section. onDo finds the first such member in the model list and stores its floor
 * number in FloorNo. It then calls createSection, which reads FloorNo for the concrete strength,
 * so this order must be kept. createSection always appends the section, but fills thickness,
 * covers and bars only for section Type 0. Bar entries come from two wall-bar records, one written
 * as vertical and one as horizontal, in a form chosen by the second record's Type.
 */
using System;
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace AspSeq.Seq
{
    /// <summary>
    /// ST-Bridge断面モデル作成【壁体が形状：壁断面】クラス
    /// </summary>
    public class AspSeqCreateModelStbSectionWall : AspSeqCreateModelStbAbst
    {
        /// <summary>
        /// 階番号
        /// </summary>
        private int FloorNo { set; get; }

        /// <summary>
        /// シーケンス実行
        /// </summary>
        /// <returns></returns>
        protected override bool onDo()
        {
            Db082_AspModelSectionWall drAspModel = (Db082_AspModelSectionWall)AspModel;

            //物性値のない断面の場合、該当する壁体情報あり
            foreach (var kv in ModelMng.ModelList)
            {
                // The exact runtime type is compared, so objects of classes derived from
                // Db035_AspModelMemberWall are skipped as well.
                if (kv.GetType() != typeof(Db035_AspModelMemberWall)) { continue; }
                Db035_AspModelMemberWall drMemberWall = (Db035_AspModelMemberWall)kv;
                // If no wall member matches, the loop ends without creating anything and onDo
                // still returns true.
                if (drMemberWall.SectionNo == drAspModel.No)
                {
                    //この壁体情報は、ST-Bridgeにて階層情報へ属する必要があるため
                    FloorNo = getFloorNo(drMemberWall.LayerNoArray[0]);
                    // The return value of createSection is ignored, and onDo always reports
                    // success. The first wall with this section makes the one section.
                    createSection();
                    break;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the section from AspModel again and relies on FloorNo having been set by onDo
        /// beforehand. It returns br, which stays true.
        /// </summary>
        private bool createSection()
        {
            bool br = true;

            Db082_AspModelSectionWall drAspModel = (Db082_AspModelSectionWall)AspModel;


            //ST-Bridge壁情報へ出力
            StbSecWall_RC wall = new StbSecWall_RC();
            wall.Id = getSectionId(drAspModel);
            Db010_AspModelNameSection diNs = ModelMng.GetDb10SectionNameModel(drAspModel.No);
            if (diNs != null)
            {
                wall.Name = diNs.Name;
            }

            //ST-Bridge壁厚情報出力
            //種別
            if (drAspModel.Type == 0)
            {
                //単層壁（厚さ指定）の場合
                wall.ConcreteStrength = getConcreteStrength(AspModelAbst.TypeMember.Wall, FloorNo, 50);//画面上無しのため強度は仮に設計基準強度とする
                // Index 1 of CoverArray is written as the outside cover and index 0 as the inside
                // cover. For any Type other than 0, the wall keeps only its Id and Name but is
                // still added to the list.
                wall.OutsideCoverDepth = drAspModel.CoverArray[1];
                wall.InsideCoverDepth = drAspModel.CoverArray[0];
                wall.Depth = drAspModel.Thick;

                //鉄筋
                Db084_AspModelSectionWallBar bar1 = ModelMng.GetDb84WallSectionModel(drAspModel.MainBarNoArray[0]);
                // MainBarNoArray[0] gives bar1, which is written below as the HORIZONTAL entry.
                // MainBarNoArray[1] gives bar2, which is written as the VERTICAL entry.
                Db084_AspModelSectionWallBar bar2 = ModelMng.GetDb84WallSectionModel(drAspModel.MainBarNoArray[1]);
                Db002_AspModelMaterialBar[] barMat1 = null;
                Db002_AspModelMaterialBar[] barMat2 = null;

                string d1Name = null;
                string d2Name = null;

                if (bar1 != null)
                {
                    // Two materials are fetched per record, and both numbers go to
                    // getDiameterName. Only the first material is later checked and used for the
                    // strength.
                    barMat1 = new Db002_AspModelMaterialBar[2];
                    barMat1[0] = ModelMng.GetDb2BarMaterialModel(bar1.BarMaterialNo[0]);
                    barMat1[1] = ModelMng.GetDb2BarMaterialModel(bar1.BarMaterialNo[1]);

                    d1Name = getDiameterName(bar1.BarMaterialNo[0], bar1.BarMaterialNo[1]);
                }

                if (bar2 != null)
                {
                    barMat2 = new Db002_AspModelMaterialBar[2];
                    barMat2[0] = ModelMng.GetDb2BarMaterialModel(bar2.BarMaterialNo[0]);
                    barMat2[1] = ModelMng.GetDb2BarMaterialModel(bar2.BarMaterialNo[1]);

                    d2Name = getDiameterName(bar2.BarMaterialNo[0], bar2.BarMaterialNo[1]);
                }

                // Bars are written only when bar2 exists, so a section with bar1 alone gets no bar
                // entries. bar2.Type picks the entry class: 0 to 1 single, 2 to 5 double net, 6 to
                // 9 zigzag. Any other value adds no entries.
                if (bar2 != null)
                {
                    switch (bar2.Type)
                    {
                        case 0://1重配筋＿背面側と前面側
                        case 1:
                            if (bar2 != null)
                            {
                                StbSecSingle barSingleT = new StbSecSingle();
                                // Pitch is always set. Diameter and strength stay unset when the
                                // record's first material was not found.
                                barSingleT.BarPitch = bar2.Pitch;
                                if (barMat2[0] != null)
                                {
                                    barSingleT.BarD = d2Name;
                                    barSingleT.BarStrength = barMat2[0].MaterialName;
                                }
                                barSingleT.Position = StbSecSingle.EnumPosBarSingle.VERTICAL;
                                // The vertical entry is added first, so BarArrangement holds
                                // VERTICAL then HORIZONTAL.
                                wall.BarArrangement.Add(barSingleT);
                            }
                            // Without bar1, only the vertical entry is written.
                            if (bar1 == null) { break; }
                            StbSecSingle barSingleC = new StbSecSingle();
                            barSingleC.BarPitch = bar1.Pitch;
                            if (barMat1[0] != null)
                            {
                                barSingleC.BarD = d1Name;
                                barSingleC.BarStrength = barMat1[0].MaterialName;
                            }
                            barSingleC.Position = StbSecSingle.EnumPosBarSingle.HORIZONTAL;
                            wall.BarArrangement.Add(barSingleC);
                            break;

                        case 2://2重配筋＿背面側と前面側
                        case 3://2重配筋＿中側と前面側
                        case 4://2重配筋＿背面側と中側
                        case 5://2重配筋＿背面側と前面側(A法)
                            if (bar2 != null)
                            {
                                StbSecDouble_Net barDoubleNetT = new StbSecDouble_Net();
                                barDoubleNetT.BarPitch = bar2.Pitch;
                                if (barMat2[0] != null)
                                {
                                    barDoubleNetT.BarD = d2Name;
                                    barDoubleNetT.BarStrength = barMat2[0].MaterialName;
                                }
                                barDoubleNetT.Position = StbSecDouble_Net.EnumPosBarDoubleNet.VERTICAL;
                                wall.BarArrangement.Add(barDoubleNetT);
                            }
                            if (bar1 == null) { break; }
                            StbSecDouble_Net barDoubleNetC = new StbSecDouble_Net();
                            barDoubleNetC.BarPitch = bar1.Pitch;
                            if (barMat1[0] != null)
                            {
                                barDoubleNetC.BarD = d1Name;
                                barDoubleNetC.BarStrength = barMat1[0].MaterialName;
                            }
                            barDoubleNetC.Position = StbSecDouble_Net.EnumPosBarDoubleNet.HORIZONTAL;
                            wall.BarArrangement.Add(barDoubleNetC);
                            break;

                        case 6://千鳥配筋＿背面側
                        case 7://千鳥配筋＿前面側
                        case 8://千鳥配筋＿中側
                        case 9://千鳥配筋＿背面側(A法)
                            if (bar2 != null)
                            {
                                StbSecZigzag barZigzagT = new StbSecZigzag();
                                barZigzagT.BarPitch = bar2.Pitch;
                                if (barMat2[0] != null)
                                {
                                    barZigzagT.BarD = d2Name;
                                    barZigzagT.BarStrength = barMat2[0].MaterialName;
                                }
                                barZigzagT.Position = StbSecZigzag.EnumPosBarZigzag.VERTICAL;
                                wall.BarArrangement.Add(barZigzagT);
                            }
                            if (bar1 == null) { break; }
                            StbSecZigzag barZigzagC = new StbSecZigzag();
                            if (barMat1[0] != null)
                            {
                                barZigzagC.BarD = d1Name;
                                barZigzagC.BarStrength = barMat1[0].MaterialName;
                            }
                            barZigzagC.BarPitch = bar1.Pitch;
                            barZigzagC.Position = StbSecZigzag.EnumPosBarZigzag.HORIZONTAL;
                            wall.BarArrangement.Add(barZigzagC);
                            break;

                    }
                }
            }

            // Appended once per onDo run, since onDo stops at the first matching wall.
            StBridgeMngModel.Root_StbModel.SectionMngModel.RcWallSecModelList.Add(wall);

            return br;
        }

    }
}
