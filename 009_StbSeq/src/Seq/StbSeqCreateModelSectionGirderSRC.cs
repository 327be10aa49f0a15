using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using AspDataBase.Model;

namespace StbSeq.Seq
{
    public class StbSeqCreateModelSectionGirderSRC : StbSeqCreateModelAbst
    {
        protected override bool onDo()
        {
            bool IsOK = true;

            StbSecBeam_SRC stbBeam = this.StbModel as StbSecBeam_SRC;
            Db062_AspModelSectionGirder AspSecGirder = new Db062_AspModelSectionGirder();
            
            int iLayerNo=0;
            int iAspEachSectionNo = this.SectionInf.AspEachSectionNo;
            AspSecGirder.LayerNo = iLayerNo;
            AspSecGirder.No = iAspEachSectionNo;
            AspSecGirder.Condition =(int) stbBeam.BeamKind;
            this.ModelMng.AddModel(AspSecGirder);
            
            Db066_AspModelSectionGirderConcrete AspSecGirderConcL = new Db066_AspModelSectionGirderConcrete();
            AspSecGirderConcL.LayerNo =0;
            AspSecGirderConcL.No = iAspEachSectionNo;
            AspSecGirderConcL.Condition = (int)stbBeam.BeamKind;
            this.ModelMng.AddModel(AspSecGirderConcL);

            Db066_AspModelSectionGirderConcrete AspSecGirderConcR = new Db066_AspModelSectionGirderConcrete();
            AspSecGirderConcR.LayerNo = 0;
            AspSecGirderConcR.No = iAspEachSectionNo;
            AspSecGirderConcR.Condition = (int)stbBeam.BeamKind;
            this.ModelMng.AddModel(AspSecGirderConcR);

            return IsOK;

        }
    }

}
