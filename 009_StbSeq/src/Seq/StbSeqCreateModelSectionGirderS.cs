/*
 * Turns a steel beam section from the input model into three girder section records that share one
 * section number, with Condition 1, 2 and 3. Each record may link to a steel shape record that
 * addSteelGirderSectionModel builds from the steel entry found at a given position. Up to two
 * terminal steel records follow, taken from the section info's TerminalArray. GetStbSecSteelBeam
 * does every position lookup, and its result decides whether a record gets a SteelNo at all.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using AspDataBase.Model;
using StbSeq.Model;

namespace StbSeq.Seq
{
    public class StbSeqCreateModelSectionGirderS : StbSeqCreateModelAbst
    {
        protected override bool onDo()
        {
            //下端フランジの情報
            bool IsOK = true;
            // StbModel must be a StbSecBeam_S: the as-cast gives null for any other type, and
            // reading Steel then throws a NullReferenceException.
            StbLstSecSteelBeam stbLstSteel = (this.StbModel as StbSecBeam_S).Steel;
            // The Condition 1 steel comes from the entry at position ALL, or from the CENTER entry
            // when no ALL entry exists; when both are missing, the Condition 1 record gets no
            // SteelNo.
            StbSecSteelBeam stbSteelLwrFl = this.GetStbSecSteelBeam(stbLstSteel, StbSecSteelBeam.EnumPosBeamSteel.ALL);
            if (stbSteelLwrFl == null)
            {
                //下フランジはなかった
                stbSteelLwrFl = this.GetStbSecSteelBeam(stbLstSteel, StbSecSteelBeam.EnumPosBeamSteel.CENTER);
            }

            StbSecSteelBeam stbSteelMainUp = null;
            StbSecSteelBeam stbSteelWeb = null;
            // These lookups are gated by list size, not by the positions present. For example, a
            // list holding ALL and START has Count 2, so START is searched and END is not, and the
            // Condition 3 record gets no steel. With Count 1, a START entry is never used.
            if (stbLstSteel.Count > 1)
            {
                //上フランジが存在
                stbSteelMainUp = this.GetStbSecSteelBeam(stbLstSteel, StbSecSteelBeam.EnumPosBeamSteel.START);
                //ウェブが存在
                if (stbLstSteel.Count > 2) { stbSteelWeb = this.GetStbSecSteelBeam(stbLstSteel, StbSecSteelBeam.EnumPosBeamSteel.END); }
            }

            // Condition 1 record: every concrete and bar reference is set to 0 because this
            // section is steel only.
            Db062_AspModelSectionGirder AspSecGirder = new Db062_AspModelSectionGirder();
            AspSecGirder.No = this.SectionInf.AspEachSectionNo;
            AspSecGirder.LayerNo = 0;
            AspSecGirder.Condition = 1;
            AspSecGirder.CountEdge = 0;
            AspSecGirder.ConcreteNo = 0;
            AspSecGirder.MainBarNoArray[0] = 0;
            AspSecGirder.MainBarNoArray[1] = 0;
            AspSecGirder.MainBarNoArray[2] = 0;
            AspSecGirder.StpBarNo = 0;
            AspSecGirder.WebBarNo = 0;
            AspSecGirder.SpaceBarNo = 0;
            
            if (stbSteelLwrFl != null) 
            {
                
                // SteelNo is assigned only when a steel entry was found, so an empty Steel list
                // leaves it unset on all three records.
                AspSecGirder.SteelNo = this.addSteelGirderSectionModel(stbSteelLwrFl.Shape, stbSteelLwrFl.MainStrength, stbSteelLwrFl.WebStrength); 
            }
            AspSecGirder.EarthNo = 0;
            this.ModelMng.AddModel(AspSecGirder);

            // Condition 2 record, whose steel comes from the START entry.
            Db062_AspModelSectionGirder AspSecGirder1 = new Db062_AspModelSectionGirder();
            AspSecGirder1.No = this.SectionInf.AspEachSectionNo;
            AspSecGirder.LayerNo = 0;
            AspSecGirder1.Condition = 2;
            AspSecGirder1.CountEdge = 0;
            AspSecGirder1.ConcreteNo = 0;
            AspSecGirder1.MainBarNoArray[0] = 0;
            AspSecGirder1.MainBarNoArray[1] = 0;
            AspSecGirder1.MainBarNoArray[1] = 0;
            AspSecGirder1.StpBarNo = 0;
            AspSecGirder1.WebBarNo = 0;
            AspSecGirder1.SpaceBarNo = 0;
            if (stbSteelMainUp != null)
            {
                AspSecGirder1.SteelNo = this.addSteelGirderSectionModel(stbSteelMainUp.Shape, stbSteelMainUp.MainStrength, stbSteelMainUp.WebStrength);
            }
            AspSecGirder1.EarthNo = 0;
            this.ModelMng.AddModel(AspSecGirder1);

            // Condition 3 record, whose steel comes from the END entry.
            Db062_AspModelSectionGirder AspSecGirder2 = new Db062_AspModelSectionGirder();
            AspSecGirder2.No = this.SectionInf.AspEachSectionNo;
            AspSecGirder2.LayerNo = 0;
            AspSecGirder2.Condition = 3;
            AspSecGirder2.CountEdge = 0;
            AspSecGirder2.ConcreteNo = 0;
            AspSecGirder2.MainBarNoArray[0] = 0;
            AspSecGirder2.MainBarNoArray[1] = 0;
            AspSecGirder2.MainBarNoArray[1] = 0;
            AspSecGirder2.StpBarNo = 0;
            AspSecGirder2.WebBarNo = 0;
            AspSecGirder2.SpaceBarNo = 0;
            if (stbSteelWeb != null)
            {
                AspSecGirder2.SteelNo = this.addSteelGirderSectionModel(stbSteelWeb.Shape, stbSteelWeb.MainStrength, stbSteelWeb.WebStrength);
            }
            AspSecGirder2.EarthNo = 0;
            this.ModelMng.AddModel(AspSecGirder2);

            //普通鋼、普通〜の場合ターミナル（溶接の形鋼）を登録
            StbInfSectionGirder StbInfSectionGirder = this.SectionInf as StbInfSectionGirder;

            StbInfTerminal StbInfTerminalL = null;
            if (StbInfSectionGirder != null)
            {
                StbInfTerminalL = StbInfSectionGirder.TerminalArray[0];
            }
            // TerminalArray[0] becomes a Condition 2 steel record. It is skipped when the entry is
            // null or its ShapeType is Null.
            if (StbInfTerminalL != null && StbInfTerminalL.ShapeType != StbInfTerminal.TypeShape.Null)
            {
                Db065_AspModelSectionGirderSteel AspSecGirderSteel = new Db065_AspModelSectionGirderSteel();
                AspSecGirderSteel.No = this.SectionInf.AspEachSectionNo;
                AspSecGirderSteel.LayerNo = 0;
                AspSecGirderSteel.Condition = 2;
                AspSecGirderSteel.ShapeType = (int)StbInfTerminalL.ShapeType;

                AspSecGirderSteel.ShapeBaseArray[0] = 0;
                AspSecGirderSteel.ShapeBaseArray[1] = 0;
                // The int casts truncate the lengths, so a JointLength of 150.7 is stored as 150.
                AspSecGirderSteel.ShapePositionArray[0] = (int)StbInfTerminalL.JointLength;
                AspSecGirderSteel.ShapePositionArray[1] = (int)StbInfTerminalL.HaunchLength;

                AspSecGirderSteel.WeldTypeArray[0] = 1;
                AspSecGirderSteel.WeldTypeArray[1] = 1;
                AspSecGirderSteel.WeldSizeArray[0] = 0;
                AspSecGirderSteel.WeldSizeArray[0] = 0;
                AspSecGirderSteel.WeldLengthArray[0] = 0;
                AspSecGirderSteel.WeldLengthArray[0] = 0;

                this.ModelMng.AddModel(AspSecGirderSteel);
            }

            // TerminalArray[1] is handled the same way, but is stored as Condition 3.
            StbInfTerminal StbInfTerminalR = null;
            if (StbInfSectionGirder != null)
            {
                StbInfTerminalR = StbInfSectionGirder.TerminalArray[1];

            }
            if (StbInfTerminalR != null && StbInfTerminalR.ShapeType != StbInfTerminal.TypeShape.Null)
            {
                Db065_AspModelSectionGirderSteel AspSecGirderSteel = new Db065_AspModelSectionGirderSteel();
                AspSecGirderSteel.No = this.SectionInf.AspEachSectionNo;
                AspSecGirderSteel.LayerNo = 0;
                AspSecGirderSteel.Condition = 3;
                AspSecGirderSteel.ShapeType = (int)StbInfTerminalR.ShapeType;

                AspSecGirderSteel.ShapeBaseArray[0] = 0;
                AspSecGirderSteel.ShapeBaseArray[1] = 0;
                AspSecGirderSteel.ShapePositionArray[0] = (int)StbInfTerminalR.JointLength;
                AspSecGirderSteel.ShapePositionArray[1] = (int)StbInfTerminalR.HaunchLength;

                AspSecGirderSteel.WeldTypeArray[0] = 1;
                AspSecGirderSteel.WeldTypeArray[1] = 1;
                AspSecGirderSteel.WeldSizeArray[0] = 0;
                AspSecGirderSteel.WeldSizeArray[0] = 0;
                AspSecGirderSteel.WeldLengthArray[0] = 0;
                AspSecGirderSteel.WeldLengthArray[0] = 0;

                this.ModelMng.AddModel(AspSecGirderSteel);
            }

            // IsOK is never changed, so this returns true; any failure shows up only as an
            // exception.
            return IsOK;
        }


        /// <summary>
        /// 鋼材アセンブリを位置で検索（同じ位置を複数検出しても、一つ目を返す）（いなければnull）
        /// </summary>
        protected StbSecSteelBeam GetStbSecSteelBeam(StbLstSecSteelBeam lstSecSteelBeamStb, StbSecSteelBeam.EnumPosBeamSteel Pos)
        {
            // Linear scan in list order. An empty list returns null, and a null list throws when
            // it is enumerated.
            foreach (StbSecSteelBeam stbSteel in lstSecSteelBeamStb)
            {
                if (stbSteel.Position == Pos) { return stbSteel; }
            }
            return null;
        }

    }
}
