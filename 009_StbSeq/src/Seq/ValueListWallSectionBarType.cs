namespace StbSeq.Seq
{
    /// <summary>
    /// 壁筋配置(Db084)の壁鉄筋種別
    /// The values are the Type codes 004's AspSeqCreateModelStbSectionWall reads: 0-1 single,
    /// 2-5 double, 6-9 zigzag. The plain names are used for the X-direction bar, the NO- names
    /// for the Z-direction bar.
    /// </summary>
    public enum ValueListWallSectionBarType
    {
        SINGLE = 0,
        NOSINGLE = 1,
        DOUBLE = 2,
        NODOUBLE = 3,
        ZIGZAG = 6,
        NOZIGZAG = 7,
    }
}
