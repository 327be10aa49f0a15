/*
 * Builds the analysis program's wall section from a reinforced-concrete wall section. onDo
 * registers a concrete material, falling back to the common concrete strength when the wall gives
 * none. When bars are given, setBarInf picks one horizontal and one vertical bar entry, and
 * getBarType classifies each of them. Both bar records are always added, their returned numbers
 * are stored in the wall section, and the wall section is added last.
 */
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using System;
using System.Linq;

namespace StbSeq.Seq
{
    public class StbSeqCreateModelSectionWallRC : StbSeqCreateModelAbst
    {
        protected override bool onDo()
        {
            var rSucceed = true;

            StbSecWall_RC modelWallRc = StbModel as StbSecWall_RC;
            var aspModelSectionWall = new Db082_AspModelSectionWall();
            Db084_AspModelSectionWallBar[] aspModelSectionWallBarArray =
            {
                new Db084_AspModelSectionWallBar(),
                new Db084_AspModelSectionWallBar()
            };

            string strConcreteStrength = modelWallRc.ConcreteStrength;
            if (strConcreteStrength == null)
            {
                strConcreteStrength =
                    ModelMng.StBridgeMngModel.Root_StbCommon.ConcreteStrentgh;
            }
            addConcreteMaterialModel(null,
                strConcreteStrength, AspModelAbst.TypeMember.Wall);




            // With no bar arrangement the two bar records keep their default values but are still
            // added below.
            if (modelWallRc.BarArrangement.Count > 0)
            {
                AbstStbInfBar[] barArray = new AbstStbInfBar[2];
                // Slot 0 receives the horizontal bar and slot 1 the vertical one, which matches
                // the X and Z directions set next.
                setBarInf(modelWallRc.BarArrangement, barArray);

                aspModelSectionWallBarArray[0].Direction = (int)DirectionMephAnchor.X;
                aspModelSectionWallBarArray[1].Direction = (int)DirectionMephAnchor.Z;
                aspModelSectionWallBarArray[0].Type = getBarType(barArray[0], 0);
                aspModelSectionWallBarArray[1].Type = getBarType(barArray[1], 1);

                // Only the first two material numbers returned for each bar are kept, in
                // BarMaterialNo[0] and [1].
                var material0 = addBarMaterialModelEx(barArray[0].BarD, barArray[0].BarStrength, 1);
                var material1 = addBarMaterialModelEx(barArray[1].BarD, barArray[1].BarStrength, 1);

                aspModelSectionWallBarArray[0].BarMaterialNo[0] = material0[0];
                aspModelSectionWallBarArray[1].BarMaterialNo[0] = material1[0];
                aspModelSectionWallBarArray[0].BarMaterialNo[1] = material0[1];
                aspModelSectionWallBarArray[1].BarMaterialNo[1] = material1[1];

                // Pitch, thickness and covers are truncated by the int casts, so 150.9 becomes
                // 150.
                aspModelSectionWallBarArray[0].Pitch = (int)barArray[0].BarPitch;
                aspModelSectionWallBarArray[1].Pitch = (int)barArray[1].BarPitch;

                aspModelSectionWallBarArray[0].EndBarNo = 0;
                aspModelSectionWallBarArray[1].EndBarNo = 0;
                aspModelSectionWallBarArray[0].EndBarPosition = 0;
                aspModelSectionWallBarArray[1].EndBarPosition = 0;
            }

            aspModelSectionWall.No = SectionInf.AspEachSectionNo;
            aspModelSectionWall.Thick = (int)modelWallRc.Depth;
            aspModelSectionWall.Type = 0;
            // addModel returns a number for each bar record, and the section refers to its bars
            // through these numbers.
            aspModelSectionWall.MainBarNoArray[0] = addModel(aspModelSectionWallBarArray[0]);
            aspModelSectionWall.MainBarNoArray[1] = addModel(aspModelSectionWallBarArray[1]);
            aspModelSectionWall.CoverArray[0] = (int)modelWallRc.InsideCoverDepth;
            aspModelSectionWall.CoverArray[1] = (int)modelWallRc.OutsideCoverDepth;
            aspModelSectionWall.SpaceBarNo = 0;

            ModelMng.AddModel(aspModelSectionWall);

            return rSucceed;
        }

        /// <summary>
        /// The first entry's type selects the branch, and each foreach casts every entry to that
        /// type, so all entries must share it. A type that matches no branch leaves both slots
        /// unchanged.
        /// </summary>
        private void setBarInf(StbLstBar lstBar, AbstStbInfBar[] aryBar)
        {
            Type rType = lstBar.First().GetType();

            if (rType == typeof(StbSecSingle))
            {
                foreach (StbSecSingle model in lstBar)
                {
                    // The horizontal (X) bar goes to slot 0 and any other position to slot 1. When
                    // several entries share a slot, the last one wins.
                    if (model.Position == StbSecSingle.EnumPosBarSingle.HORIZONTAL)
                        aryBar[0] = model;
                    else
                        aryBar[1] = model;
                }
            }
            else if (rType == typeof(StbSecDouble_Net))
            {
                foreach (StbSecDouble_Net model in lstBar)
                {
                    if (model.Position == StbSecDouble_Net.EnumPosBarDoubleNet.HORIZONTAL)
                        aryBar[0] = model;
                    else
                        aryBar[1] = model;
                }
            }
            else if (rType == typeof(StbSecZigzag))
            {
                foreach (StbSecZigzag model in lstBar)
                {
                    if (model.Position == StbSecZigzag.EnumPosBarZigzag.HORIZONTAL)
                        aryBar[0] = model;
                    else
                        aryBar[1] = model;
                }
            }
            else if (rType == typeof(StbSecInside_And_Outside))
            {
                foreach (StbSecInside_And_Outside model in lstBar)
                {
                    // Only the inside-horizontal (X) and outside-vertical (Z) entries are used. All
                    // other positions in this arrangement are ignored.
                    if (model.Position == StbSecInside_And_Outside.EnumPosBarWallDoubleNet2.HORIZONTAL_INSIDE)
                        aryBar[0] = model;
                    else if (model.Position == StbSecInside_And_Outside.EnumPosBarWallDoubleNet2.VERTICAL_OUTSIDE)
                        aryBar[1] = model;
                }
            }
        }

        /// <summary>
        /// 配筋形式の取得
        /// </summary>
        private int getBarType(AbstStbInfBar infBar, int nDirection)
        {
            // Slot 0 (horizontal) gets the plain bar type and any other slot gets its NO variant,
            // with inside-and-outside bars counted as double. An unlisted type returns 0, and
            // infBar must not be null because GetType is called on it.
            var ix = 0;

            if (nDirection == 0)
            {
                if (infBar.GetType() == typeof(StbSecSingle))
                    ix = (int)ValueListWallSectionBarType.SINGLE;
                else if (infBar.GetType() == typeof(StbSecDouble_Net))
                    ix = (int)ValueListWallSectionBarType.DOUBLE;
                else if (infBar.GetType() == typeof(StbSecZigzag))
                    ix = (int)ValueListWallSectionBarType.ZIGZAG;
                else if (infBar.GetType() == typeof(StbSecInside_And_Outside))
                    ix = (int)ValueListWallSectionBarType.DOUBLE;
            }
            else
            {
                if (infBar.GetType() == typeof(StbSecSingle))
                    ix = (int)ValueListWallSectionBarType.NOSINGLE;
                else if (infBar.GetType() == typeof(StbSecDouble_Net))
                    ix = (int)ValueListWallSectionBarType.NODOUBLE;
                else if (infBar.GetType() == typeof(StbSecZigzag))
                    ix = (int)ValueListWallSectionBarType.NOZIGZAG;
                else if (infBar.GetType() == typeof(StbSecInside_And_Outside))
                    ix = (int)ValueListWallSectionBarType.NODOUBLE;
            }
            return ix;
        }
    }
}
