/*
 * Pairs a story id with its sequential layer number, and lists those pairs.
 */
using System.Collections.Generic;

namespace StbSeq.Model {
    public class StbInfLayer {
        public int Id { get; set; }
        public int No { get; set; }
    }

    // .stbファイルのLayerリストを保持するクラス。
    public class StbLstLayer : List<StbInfLayer> { }
}
