/*
 * Turns a strip footing into a girder-type API record that runs from the footing's start node to
 * its end node, then adds it to the model set. Layer and axis numbers are left at 0. The section
 * number is stored negated and packed with the per-layer section number, and the common and
 * per-layer section numbers are packed into one value. When StbModel is not a strip footing,
 * nothing is added and the result is false.
 */
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
namespace StbSeq.Seq {
    public class StbSeqCreateModelApiFndStrip : StbSeqCreateModelAbst {
        protected override bool onDo() {
            bool ret = true;
            StbStrip_Footing stbModel = StbModel as StbStrip_Footing;
            if (stbModel is null) {
                ret = false;
                return ret;
            }

            Db114_AspModelApiGirder model = new Db114_AspModelApiGirder();
            model.LayerNo = 0;
            model.AxisNoArray[(int)Db114_AspModelApiGirder.TypeAxisArray.x] = 0;
            model.AxisNoArray[(int)Db114_AspModelApiGirder.TypeAxisArray.y] = 0;
            model.AxisNo = 0;
            model.DataType = 103;      // 103: 布基礎
            model.IntDataArray[(int)Db114_AspModelApiGirder.TypeAInt.Id] = stbModel.Id;
            // Places the per-layer section number above the 96 in the low digits and negates the
            // result, so AspEachSectionNo 3 gives -30096.
            model.IntDataArray[(int)Db114_AspModelApiGirder.TypeAInt.SectionNo] = -( 10000 * SectionInf.AspEachSectionNo + 96); 
            model.IntDataArray[(int)Db114_AspModelApiGirder.TypeAInt.MemberKind] = 0;
            // When the common and per-layer numbers differ, both go into one value: common 2 with
            // each 5 gives 20005. When they are equal, the per-layer part is dropped, so 2 and 2
            // give 20000.
            model.IntDataArray[(int)Db114_AspModelApiGirder.TypeAInt.ThisSectionNo] = (SectionInf.AspCommonSectionNo != SectionInf.AspEachSectionNo) ? 
                10000 * SectionInf.AspCommonSectionNo + SectionInf.AspEachSectionNo
                : 10000 * SectionInf.AspCommonSectionNo;
            model.IntDataArray[(int)Db114_AspModelApiGirder.TypeAInt.Zero] = 0;

            // Both nodes are looked up by the ids on the footing, and their coordinates become the
            // record's start and end points.
            StbNode node = getNodeModel(stbModel.StartNodeId);
            StbNode node2 = getNodeModel(stbModel.EndNodeId);

            model.DoubleDataArray[(int)Db114_AspModelApiGirder.TypeADbl.x] = node.X;
            model.DoubleDataArray[(int)Db114_AspModelApiGirder.TypeADbl.y] = node.Y;
            model.DoubleDataArray[(int)Db114_AspModelApiGirder.TypeADbl.z] = node.Z;

            model.DoubleDataArray[(int)Db114_AspModelApiGirder.TypeADbl.xe] = node2.X;
            model.DoubleDataArray[(int)Db114_AspModelApiGirder.TypeADbl.ye] = node2.Y;
            model.DoubleDataArray[(int)Db114_AspModelApiGirder.TypeADbl.ze] = node2.Z;
            addModel(model);

            return ret;
        }
    }
}
