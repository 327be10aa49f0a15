/*
 * Builds an SRC girder section. A Condition 1 record links the concrete size, the first-layer main
 * bars, the stirrups and the first steel entry. Two bare concrete records with Condition 2 and 3
 * share its section number. Each sub-record is added to ModelMng first, and the number AddModel
 * returns is stored in the Condition 1 record, so that record has to be added last.
 */
using System.Linq;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using AspDataBase.Model;

namespace StbSeq.Seq
{
    public class StbSeqCreateModelSectionGirderSRC : StbSeqCreateModelAbst
    {
        protected override bool onDo()
        {
            bool IsOK = true;

            // StbModel must be a StbSecBeam_S-RC-style StbSecBeam_SRC; any other type gives null
            // here, and reading its members below then throws.
            StbSecBeam_SRC stbBeam = this.StbModel as StbSecBeam_SRC;
            Db062_AspModelSectionGirder AspSecGirder = new Db062_AspModelSectionGirder();
            
            int iLayerNo=0;
            int iAspEachSectionNo = this.SectionInf.AspEachSectionNo;
            AspSecGirder.LayerNo = iLayerNo;
            AspSecGirder.No = iAspEachSectionNo;
            // Condition 1 is the centre record 004 reads as the section (2 and 3 are the ends);
            // it carries the concrete, the 1st-layer main bars, the stirrups and the steel.
            AspSecGirder.Condition = 1;
            // Registers the concrete material as Beam when BeamKind is BEAM and as Girder
            // otherwise. Its return value is not used here.
            this.addConcreteMaterialModel(stbBeam.Floor, stbBeam.StrengthConcrete, stbBeam.BeamKind == AbstStbSecBeam.EnumKindBeam.BEAM ? Db005_AspModelMaterialConcrete.TypeMember.Beam : Db005_AspModelMaterialConcrete.TypeMember.Girder);
            if (stbBeam.Concrete.BeamStraight != null)
            {
                Db067_AspModelSectionGirderConcrete AspSecGirderConc = new Db067_AspModelSectionGirderConcrete();
                // Width and depth are truncated to int.
                AspSecGirderConc.B = (int)stbBeam.Concrete.BeamStraight.Width;
                AspSecGirderConc.D = (int)stbBeam.Concrete.BeamStraight.Depth;
                AspSecGirder.ConcreteNo = this.ModelMng.AddModel(AspSecGirderConc);
            }
            // Only the Same arrangement is read. When the arrangement list is empty, no bar or
            // stirrup record is created.
            if (stbBeam.BarArrangement.Count > 0)
            {
                StbSecBeam_Same_Section stbBar = stbBeam.BarArrangement.Same;
                Db068_AspModelSectionGirderBarMain AspSecGirderBar = new Db068_AspModelSectionGirderBarMain();
                AspSecGirderBar.UpBarArray[0] = stbBar.MainTop1stCount;
                // Slots 0, 2 and 4 hold the bar count, the bar material number and the cover times
                // ten, so a cover of 40.5 becomes 405. The bottom bars reuse this material number
                // on the next lines.
                AspSecGirderBar.UpBarArray[2] = this.addBarMaterialModel(stbBeam.DiameterMain, stbBeam.StrengthMain, 1);
                AspSecGirderBar.UpBarArray[4] = (int)(stbBeam.TopCoverDepth * 10d);
                AspSecGirderBar.DownBarArray[0] = stbBar.MainBottom1stCount;
                AspSecGirderBar.DownBarArray[2] = AspSecGirderBar.UpBarArray[2];
                AspSecGirderBar.DownBarArray[4] = (int)(stbBeam.BottomCoverDepth * 10d);
                AspSecGirder.MainBarNoArray[0] = this.ModelMng.AddModel(AspSecGirderBar);

                Db071_AspModelSectionGirderBarStp AspSecGirderStp = new Db071_AspModelSectionGirderBarStp();
                AspSecGirderStp.Count = stbBar.StirrupCount;
                AspSecGirderStp.BarNo = this.addBarMaterialModel(stbBeam.DiameterStirrup, stbBeam.StrengthStirrup, 1);
                AspSecGirderStp.Pitch = (int)stbBar.StirrupPitch;
                AspSecGirder.StpBarNo = this.ModelMng.AddModel(AspSecGirderStp);
            }
            // Only the first steel entry is used. An empty list gives null, and then no SteelNo is
            // set.
            StbSecSteelBeam stbSteel = stbBeam.Steel.FirstOrDefault();
            if (stbSteel != null)
            {
                AspSecGirder.SteelNo = this.addSteelGirderSectionModel(stbSteel.Shape, stbSteel.MainStrength, stbSteel.WebStrength);
            }
            this.ModelMng.AddModel(AspSecGirder);
            
            // The end records carry only their key fields: layer, section number and Condition.
            Db066_AspModelSectionGirderConcrete AspSecGirderConcL = new Db066_AspModelSectionGirderConcrete();
            AspSecGirderConcL.LayerNo =0;
            AspSecGirderConcL.No = iAspEachSectionNo;
            AspSecGirderConcL.Condition = 2;
            this.ModelMng.AddModel(AspSecGirderConcL);

            Db066_AspModelSectionGirderConcrete AspSecGirderConcR = new Db066_AspModelSectionGirderConcrete();
            AspSecGirderConcR.LayerNo = 0;
            AspSecGirderConcR.No = iAspEachSectionNo;
            AspSecGirderConcR.Condition = 3;
            this.ModelMng.AddModel(AspSecGirderConcR);

            return IsOK;

        }
    }

}
