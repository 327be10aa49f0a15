/*
 * Holds the process-wide Prism logger used by the other classes. SystemLog returns the logger
 * assigned through its setter, and otherwise the default logger held in a static field that starts
 * as a TraceLogger. All state is static and shared by every caller, and the private constructor
 * leaves only the static members usable.
 */
using Microsoft.Practices.Prism.Logging;

namespace DordeVex.Framework
{
    /// <summary>
    /// ログ機能クラスです。
    /// </summary>
    public class ObviVo
    {

        #region PrivateField

        /// <summary>
        /// 標準システムログ
        /// </summary>
        private static ILoggerFacade s_logSystemDefault = new TraceLogger();

        /// <summary>
        /// システムログ
        /// </summary>
        private static ILoggerFacade s_logSystem;

        #endregion

        #region PrivateProperty

        /// <summary>
        /// 標準システムログを取得します。
        /// </summary>
        private static ILoggerFacade defaultLog
        {
            get
            {
                // The field is initialized to a TraceLogger, so this TextLogger branch runs only
                // if the field is null.
                if (null == s_logSystemDefault)
                {
                    s_logSystemDefault = new TextLogger();
                }

                return s_logSystemDefault;
            }
        }

        #endregion

        #region PublicConstructor

        /// <summary>
        /// ログクラスのインスタンスを初期化します。
        /// </summary>
        private ObviVo()
        {
        }

        #endregion

        #region PublicProperty

        /// <summary>
        /// 標準システムログを取得・設定します。
        /// </summary>
        public static ILoggerFacade SystemLog
        {
            get
            {
                ILoggerFacade log = defaultLog;
                // Assigning null to SystemLog falls back to the default logger rather than
                // stopping logging.
                if (null != s_logSystem)
                {
                    log = s_logSystem;
                }
                return log;
            }

            set
            {
                s_logSystem = value;
            }
        }

        #endregion

    }
}
