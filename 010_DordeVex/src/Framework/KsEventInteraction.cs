using System.Windows;

namespace DordeVex.Framework
{
    /// <summary>ウィンドウ間通信イベントのハンドラ。</summary>
    /// <param name="sender">イベント発生元。</param>
    /// <param name="e">KsEventArgsInteraction クラスのオブジェクト。Notification を取得できる。</param>
    public delegate void KsEventHandlerInteraction(object sender, KsEventArgsInteraction e);

    /// <summary>ウィンドウ間通信のルーティングイベント。</summary>
    /// <remarks>
    /// A window (or an element in it, the event bubbles) raises InteractionSentEvent to send a
    /// Notification; KsActWindowOpen relays it to the window at the other end as
    /// InteractionReceivedEvent, which KsBhvInteractionReceive hands to its command.
    /// </remarks>
    public static class KsEventInteraction
    {
        #region [RoutedEvent]
        /// <summary>ウィンドウから送信された通知。</summary>
        public static readonly RoutedEvent InteractionSentEvent = EventManager.RegisterRoutedEvent(
            "InteractionSent", RoutingStrategy.Bubble, typeof(KsEventHandlerInteraction), typeof(KsEventInteraction));

        /// <summary>ウィンドウが受信した通知。</summary>
        public static readonly RoutedEvent InteractionReceivedEvent = EventManager.RegisterRoutedEvent(
            "InteractionReceived", RoutingStrategy.Bubble, typeof(KsEventHandlerInteraction), typeof(KsEventInteraction));
        #endregion

        #region [Public]
        /// <summary>InteractionSent のハンドラを登録する。UIElement 以外には何もしない。</summary>
        public static void AddInteractionSentHandler(DependencyObject d, KsEventHandlerInteraction handler)
        {
            UIElement element = d as UIElement;
            if (element != null)
            {
                element.AddHandler(InteractionSentEvent, handler);
            }
        }

        /// <summary>InteractionSent のハンドラを削除する。</summary>
        public static void RemoveInteractionSentHandler(DependencyObject d, KsEventHandlerInteraction handler)
        {
            UIElement element = d as UIElement;
            if (element != null)
            {
                element.RemoveHandler(InteractionSentEvent, handler);
            }
        }

        /// <summary>InteractionReceived のハンドラを登録する。UIElement 以外には何もしない。</summary>
        public static void AddInteractionReceivedHandler(DependencyObject d, KsEventHandlerInteraction handler)
        {
            UIElement element = d as UIElement;
            if (element != null)
            {
                element.AddHandler(InteractionReceivedEvent, handler);
            }
        }

        /// <summary>InteractionReceived のハンドラを削除する。</summary>
        public static void RemoveInteractionReceivedHandler(DependencyObject d, KsEventHandlerInteraction handler)
        {
            UIElement element = d as UIElement;
            if (element != null)
            {
                element.RemoveHandler(InteractionReceivedEvent, handler);
            }
        }
        #endregion
    }
}
