namespace DordeVex.Framework
{
    /// <summary>アプリケーションの環境情報クラスです。KsSystem.Env が一つだけ作ります。</summary>
    public class KsEnv
    {
    }
}
