/*
 * Turns one story into a layer entry and a layer record, plus a floor name record when the story
 * is named. Layer entries are numbered 1, 2, 3 in the order that stories are run on this instance.
 * The record's Position is the story height that the axis sequence sorts by.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using StbSeq.Model;
using AspDataBase.Model;

namespace StbSeq.Seq {
    public class StbSeqCreateModelStory : StbSeqCreateModelAbst {
        private int No { get; set; }

        protected override bool onDo() {
            bool ret = false;
            StbStory story = StbModel as StbStory;
            if (story is null) return ret;

            // 階情報リスト追加
            StbLstLayer layerList = this.ModelMng.LayerList;
            StbInfLayer infLayer = new StbInfLayer();
            infLayer.Id = story.Id;
            // The entry is in LayerList before getLayerNo runs below.
            infLayer.No = ++No;
            layerList.Add(infLayer);

            var model = new Db012_AspModelLayer();
            model.Id = 1;
            model.FloorNo = getLayerNo(story.Id);
            model.Control = 0;  // 施工段数
            model.Position = story.Height; // レベル設定
            this.ModelMng.ModelList.Add(model);

            // 階名
            if (!string.IsNullOrWhiteSpace(story.Name)) {
                var m006 = new Db006_AspModelNameFloor();
                 int cnt = getLayerNo(story.Id);

                m006.No = cnt;
                // With layer number 3 the name is "Z3" and the story's own name goes to MName. At
                // 0, the record is added with neither set.
                if (cnt!=0)
                {
                    m006.Name = "Z"+cnt;
                    m006.MName = story.Name;
                }
                this.ModelMng.ModelList.Add(m006);
            }
            ret = true;
            return ret;
        }
    }
}
