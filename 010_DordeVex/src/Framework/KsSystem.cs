/*
 * Gives application-wide access to one KsEnv instance: the Env getter creates it on the first read
 * and returns that same instance on later reads.
 */
namespace DordeVex.Framework
{
    /// <summary>アプリケーションの共通情報を管理するクラスです。</summary>
    public class KsSystem
    {
        #region [Public]
        /// <summary>環境情報取得</summary>
        public static KsEnv Env
        {
            get 
            {
                if (s_env == null)
                {
                    s_env = new KsEnv();
                }
                return s_env;
            }
        }
        #endregion

        #region [Private]
        private static KsEnv s_env;                     // 環境情報
        #endregion
    }
}
