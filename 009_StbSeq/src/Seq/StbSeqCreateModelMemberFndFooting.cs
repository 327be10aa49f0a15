/*
 * Turns a footing into a footing member record, taking its layer and axis numbers from the node
 * API record already made for the same footing id. The section number is the plain per-layer
 * number. The footing's rotation is converted from degrees to radians.
 */
using TalnoVo;
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbSeq.Seq {
    public class StbSeqCreateModelMemberFndFooting : StbSeqCreateModelAbst {
        protected override bool onDo() {
            bool ret = true;
            StbFooting stbModel = StbModel as StbFooting;
            // The node API record for this id must already exist, so the API pass has to run
            // before this one.
            Db117_AspModelApiNode apiNode = getApiModel(typeof(Db117_AspModelApiNode), stbModel.Id) as Db117_AspModelApiNode;

            Db032_AspModelMemberFndFooting model032 = new Db032_AspModelMemberFndFooting();
            model032.LayerNo = apiNode.LayerNo;
            model032.AxisNoArray[(int)Db032_AspModelMemberFndFooting.TypeAxisArray.x] = apiNode.AxisNoArray[(int)Db114_AspModelApiGirder.TypeAxisArray.x]; ; // 始点と終点が同じ？
            model032.AxisNoArray[(int)Db032_AspModelMemberFndFooting.TypeAxisArray.y] = apiNode.AxisNoArray[(int)Db114_AspModelApiGirder.TypeAxisArray.y]; // 始点と終点が同じ？
            model032.SectionNo = SectionInf.AspEachSectionNo;
            model032.PileSectionNo = 0;     
            // A Rotate value of 90 becomes about 1.5708.
            model032.Direction = KsGeo.Geo.DegToRad(stbModel.Rotate);
            model032.OffsetArray[(int)Db032_AspModelMemberFndFooting.NameType.x] = 0;
            model032.OffsetArray[(int)Db032_AspModelMemberFndFooting.NameType.y] = 0;
            model032.BottomLevel = 0;
            addModel(model032);
            return ret; 
        }
    }
}
