/*
 * Event data for the two window-to-window routed events of KsEventInteraction, carrying the Prism
 * Notification being sent; InvokeEventHandler casts each handler to KsEventHandlerInteraction, so
 * handlers receive this typed object rather than plain RoutedEventArgs.
 */
using System.Windows;

using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace DordeVex.Framework
{
    /// <summary>ウィンドウ間通信イベントのデータ。</summary>
    public class KsEventArgsInteraction : RoutedEventArgs
    {
        #region [Public]
        /// <summary>コンストラクタ。</summary>
        /// <param name="routedEvent">KsEventInteraction のルーティングイベント。</param>
        /// <param name="source">イベント発生元。</param>
        /// <param name="notification">送る通知。</param>
        public KsEventArgsInteraction(RoutedEvent routedEvent, object source, Notification notification)
            : base(routedEvent, source)
        {
            // Kept as passed, with no null check, so InteractionInf returns null when no
            // notification was given; there is no setter, so every handler along the bubbling
            // route sees the same object.
            m_notification = notification;
        }

        /// <summary>送る通知。</summary>
        public Notification InteractionInf
        {
            get { return m_notification; }
        }
        #endregion

        #region [Protected]
        /// <summary>ハンドラを型どおりに呼ぶ。</summary>
        protected override void InvokeEventHandler(System.Delegate genericHandler, object genericTarget)
        {
            ((KsEventHandlerInteraction)genericHandler)(genericTarget, this);
        }
        #endregion

        #region [Private] 変数
        private Notification m_notification;        // 送る通知
        #endregion
    }
}
