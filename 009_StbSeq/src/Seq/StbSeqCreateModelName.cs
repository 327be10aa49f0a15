/*
 * Holds a model type, a number and a name for an axis name record, but running it only returns
 * true and adds no model.
 */
using System;
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbSeq.Seq {
    public class StbSeqCreateModelName : StbSeqCreateModelAbst {
        public Type ModelType { private get; set; }
        public int No { private get; set; }
        public string Name { private get; set; }
        public Db007_AspModelNameAxis AxisNameModel { get; private set; }

        protected override bool onDo() {
            return true;
        }
    }
}
