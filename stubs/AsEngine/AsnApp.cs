// Stand-in for the host's native ASP engine module: AsnApp, the engine application behind Ascal.AsApp.
namespace Ascal {
    /// <summary>
    /// エンジンのアプリケーション。AsAppは作って解放するだけで、呼ぶものはない。
    /// </summary>
    public struct AsnApp {
    }
}
