using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbSeq.Model
{
    /// <summary>
    /// フーチング断面クラス
    /// </summary>
    public class StbInfSectionFndFooting : StbInfSectionMember
    {
        #region プロパティ

        /// <summary>フーチング天部寸法(m)</summary>
        public double TopLength { get; set; }

        /// <summary>フーチング中央部寸法(m)</summary>
        public double CenterLength { get; set; }

        /// <summary>フーチング底部寸法(m)</summary>
        public double BottomLength { get; set; }

        /// <summary>くい本数</summary>
        public int PileCount { get; set; }

        /// <summary>くい断面ID</summary>
        public int PileSectionId { get; set; }

        /// <summary>基礎の根入れ高さ</summary>
        public double EmbeddedLength { get; set; }

        /// <summary>Ｘ方向オフセット</summary>
        public double OffsetX { get; set; }

        /// <summary>Ｙ方向オフセット</summary>
        public double OffsetY { get; set; }

        /// <summary>杭のピッチ(m)</summary>
        public double PilePitch { get; set; }

        /// <summary>杭のかぶり厚(m)</summary>
        public double PileCover { get; set; }

        /// <summary>くいを打設する格子配置の原点Ｘ座標値(m)</summary>
        public double Dx { get; set; }

        /// <summary>くいを打設する格子配置の原点Ｙ座標値(m)</summary>
        public double Dy { get; set; }

        #endregion
    }
}
