namespace StbSeq.Seq
{
    /// <summary>
    /// 壁筋配置(Db084)の壁方向: the slot order of the wall's two bar records.
    /// </summary>
    public enum DirectionMephAnchor
    {
        X = 0,
        Z = 1,
    }
}
