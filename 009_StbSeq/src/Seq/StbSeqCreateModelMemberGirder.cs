/*
 * Turns a girder into a member record, copying the layer and axis numbers from the girder API
 * record made for the same id. Ordinary girders become girder members. Foundation girders become
 * strip footing members, with their level and offset multiplied by 10 and stored as integers.
 */
using AspDataBase.Model;
using TalnoVo;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbSeq.Seq {
    public class StbSeqCreateModelMemberGirder : StbSeqCreateModelAbst {
        protected override bool onDo() {
            bool ret = true;
            StbGirder stbModel = StbModel as StbGirder;
            // Found by the girder's id among girder API records, so the API pass must have run
            // first.
            Db114_AspModelApiGirder apiGirder = getApiModel(typeof(Db114_AspModelApiGirder), stbModel.Id) as Db114_AspModelApiGirder;
            if (!stbModel.isFoundation) {

                Db026_AspModelMemberGirder model026 = new Db026_AspModelMemberGirder();
                model026.LayerNo = apiGirder.LayerNo;
                model026.AxisNo = apiGirder.AxisNo;
                model026.AxisNoArray[(int)Db026_AspModelMemberGirder.TypeAxisArray.x] = apiGirder.AxisNoArray[(int)Db114_AspModelApiGirder.TypeAxisArray.x]; ; // 始点と終点が同じ？
                model026.AxisNoArray[(int)Db026_AspModelMemberGirder.TypeAxisArray.y] = apiGirder.AxisNoArray[(int)Db114_AspModelApiGirder.TypeAxisArray.y]; // 始点と終点が同じ？
                // Uses the plain per-layer section number, not the negated packed value held in
                // the API record.
                model026.SectionNo =  SectionInf.AspEachSectionNo;
                model026.JointNoArray[(int)Db026_AspModelMemberGirder.TypeAxisArray.x] = 0; // 置く
                model026.JointNoArray[(int)Db026_AspModelMemberGirder.TypeAxisArray.y] = 0;
                addModel(model026);
                return ret;
            }

            // 以下は基礎のデータ
            Db043_AspModelMemberFndStrip model043 = new Db043_AspModelMemberFndStrip();
            model043.LayerNo = apiGirder.LayerNo;
            model043.AxisNo = apiGirder.AxisNo;
            model043.AxisNoArray[(int)Db026_AspModelMemberGirder.TypeAxisArray.x] = apiGirder.AxisNoArray[(int)Db114_AspModelApiGirder.TypeAxisArray.x]; ; // 始点と終点が同じ？
            model043.AxisNoArray[(int)Db026_AspModelMemberGirder.TypeAxisArray.y] = apiGirder.AxisNoArray[(int)Db114_AspModelApiGirder.TypeAxisArray.y]; // 始点と終点が同じ？
            model043.SectionNo = SectionInf.AspEachSectionNo;
            // Multiplying by 10 and casting truncates toward zero, so Level 150.37 gives 1503 and
            // -12.34 gives -123.
            model043.BottomLevel = (int)(stbModel.Level * 10);
            model043.Offset = (int)(stbModel.Offset*10);
            addModel(model043);
            return ret;
        }
    }
}
