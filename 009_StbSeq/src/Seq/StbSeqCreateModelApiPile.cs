/*
 * Turns a pile into a node-type API record at the pile's single node and adds it to the model set.
 * The section numbers are packed the same way as in the strip footing sequence, with 91 as the
 * low-digit part. When StbModel is not a pile, nothing is added and the result is false.
 */
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbSeq.Seq {
    public class StbSeqCreateModelApiPile : StbSeqCreateModelAbst {
        /// <summary>
        /// Fixed low-digit part of the negated section number.
        /// </summary>
        private readonly int s_nNoRec = 91;
        protected override bool onDo() {
            bool ret = true;
            StbPile stbModel = StbModel as StbPile;
            if (stbModel is null) {
                ret = false;
                return ret;
            }
            Db117_AspModelApiNode model = new Db117_AspModelApiNode();
            model.LayerNo = 0;
            model.AxisNoArray[(int)Db117_AspModelApiNode.TypeAxisArray.x] = 0;
            model.AxisNoArray[(int)Db117_AspModelApiNode.TypeAxisArray.y] = 0;
            model.DataType = 101;      // 101: 杭
            model.IntDataArray[(int)Db117_AspModelApiNode.TypeAInt.Id] = stbModel.Id;
            // AspEachSectionNo 4 gives -(40000 + 91) = -40091.
            model.IntDataArray[(int)Db117_AspModelApiNode.TypeAInt.SectionNo] = -(10000 * SectionInf.AspEachSectionNo + s_nNoRec);

            model.IntDataArray[(int)Db117_AspModelApiNode.TypeAInt.MemberKind] = 0;
            model.IntDataArray[(int)Db117_AspModelApiNode.TypeAInt.Zero] = 0;
            model.IntDataArray[(int)Db117_AspModelApiNode.TypeAInt.Zero1] = 0;
            // Common 3 with each 7 gives 30007, while equal numbers such as 3 and 3 give 30000.
            model.IntDataArray[(int)Db117_AspModelApiNode.TypeAInt.ThisSectionNo] = (SectionInf.AspCommonSectionNo != SectionInf.AspEachSectionNo) ?
                10000 * SectionInf.AspCommonSectionNo + SectionInf.AspEachSectionNo
                : 10000 * SectionInf.AspCommonSectionNo;
            // The pile's node gives the record's position, and the two trailing doubles stay 0.
            StbNode node = getNodeModel(stbModel.NodeId);

            model.DoubleDataArray[(int)Db117_AspModelApiNode.TypeADbl.x] = node.X;
            model.DoubleDataArray[(int)Db117_AspModelApiNode.TypeADbl.y] = node.Y;
            model.DoubleDataArray[(int)Db117_AspModelApiNode.TypeADbl.z] = node.Z;
            model.DoubleDataArray[(int)Db117_AspModelApiNode.TypeADbl.Zero] = 0;
            model.DoubleDataArray[(int)Db117_AspModelApiNode.TypeADbl.Zero1] = 0;

            addModel(model);

            return ret;
        }
    }
}
