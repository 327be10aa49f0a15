/*
 * Opens a window of a configured type when an InteractionRequest fires, and relays notifications
 * between the calling window and the opened one. Invoke creates the window through Activator,
 * passes the Confirmation to its KsWindowModel, shows it modally or modelessly, and calls the
 * request's callback. Loaded and Unloaded on the opened window add and remove KsEventInteraction
 * handlers, so an InteractionSent event on either window is raised again as
 * InteractionReceivedEvent on the other. m_winOpened holds the window from the latest Invoke,
 * which the relays and the Unloaded handler use.
 */
using System;
using System.Windows;
using System.Windows.Interactivity;

using Microsoft.Practices.Prism.Interactivity.InteractionRequest;  // InteractionRequestedEventArgsクラス
using Microsoft.Practices.Prism.Logging;

using DordeVex.Framework;                                              // KsEventInteraction

namespace DordeVex.Interaction
{
    /// <summary>Window を開く Action。</summary>
    public class KsActWindowOpen : TriggerAction<DependencyObject>
    {
        #region [DependencyProperty]
        /// <summary>開く Window のタイプ。</summary>
        public Type WindowType
        {
            get { return (Type)GetValue(WindowTypeProperty); }
            set { SetValue(WindowTypeProperty, value); }
        }
        /// <summary>DependencyProperty: WindowType</summary>
        public static readonly DependencyProperty WindowTypeProperty =
            DependencyProperty.Register("WindowType", typeof(Type), typeof(KsActWindowOpen), new PropertyMetadata(null));

        /// <summary>モーダル/モードレス。</summary>
        public bool IsModal
        {
            get { return (bool)GetValue( IsModalProperty ); }
            set { SetValue( IsModalProperty, value ); }
        }
        /// <summary>DependencyProperty: IsModal。</summary>
        public static readonly DependencyProperty IsModalProperty = 
            DependencyProperty.Register("IsModal", typeof(bool), typeof(KsActWindowOpen), new PropertyMetadata(true));
        #endregion

        #region [Protected]
        /// <summary>アタッチしたときの処理。</summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            // Both windows start unset; Invoke and addHandler are what fill them in.
            m_winInvoked = null;
            m_winOpened = null;
        }

        /// <summary>デタッチ直前の処理。</summary>
        protected override void OnDetaching()
        {
            // Each check covers a window that was never opened or never loaded; clearing both
            // afterwards leaves no window linked to a detached action.
            if (m_winInvoked != null)
            {
                KsEventInteraction.RemoveInteractionSentHandler(m_winInvoked, m_winInvoked_InteractionSent);
            }
            if (m_winOpened != null)
            {
                KsEventInteraction.RemoveInteractionSentHandler(m_winOpened, m_winOpened_InteractionSent);
            }
            m_winInvoked = null;
            m_winOpened = null;

            base.OnDetaching();
        }

        /// <summary>新しい Window を開く処理。</summary>
        /// <param name="parameter">System.EventArgs クラスから派生する EventArgs オブジェクト。指定されたコマンドパラメータをバインドされたデリゲートに渡します。</param>
        protected override void Invoke(object parameter)
        {
            // Without a type nothing is created, and the request's callback is never called.
            if(WindowType == null)
            {
                ObviVo.SystemLog.Log("KsActWindowOpen.Invoke\tオープンするウィンドウのタイプが未設定です。", Category.Exception, Priority.High);
                return;
            }

            InteractionRequestedEventArgs eventArgs = parameter as InteractionRequestedEventArgs;
            if (eventArgs == null)
            {
                ObviVo.SystemLog.Log("KsActWindowOpen.Invoke\tInteractionRequestedEventArgs is null.", Category.Exception, Priority.High);
                return;
            }

            // Notification取得
            Confirmation confirmation = eventArgs.Context as Confirmation;
            if (confirmation == null)
            {
                ObviVo.SystemLog.Log("KsActWindowOpen.Invoke\tConfirmation is null.", Category.Exception, Priority.High);
                return;
            }
            // Confirmed にはダイアログの結果が入る
            confirmation.Confirmed = false;

            // Activator.CreateInstance(Type) requires a public parameterless constructor; a type
            // that is not a Window makes the as-cast give null, which is logged.
            m_winOpened = Activator.CreateInstance(WindowType) as Window;
            if (m_winOpened == null)
            {
                ObviVo.SystemLog.Log("KsActWindowOpen.Invoke\tWindow is null.", Category.Exception, Priority.High);
                return;
            }
            m_winOpened.Loaded += new RoutedEventHandler(m_winOpened_Loaded);
            m_winOpened.Unloaded += new RoutedEventHandler(m_winOpened_Unloaded);
            // A window raises Loaded only after it is shown, so handlers are attached here only if
            // the new instance already reports loaded; otherwise m_winOpened_Loaded attaches them.
            if (m_winOpened.IsLoaded)
	        {
                addHandler();
	        }

            KsWindowModel mdlWin = m_winOpened.DataContext as KsWindowModel;
            if (mdlWin == null)
            {
                ObviVo.SystemLog.Log("KsActWindowOpen.Invoke\tWindowModel is null.", Category.Exception, Priority.High);
                return;
            }
            // ここでWindow側に渡したいものをセットしておけばじゅうぶん
            mdlWin.Confirmation = confirmation;
            // Tells the window model how it is being shown, and clears IsAccepted to null before
            // display.
            mdlWin.IsModal = IsModal;
            mdlWin.IsAccepted = null;

            ObviVo.SystemLog.Log("KsActWindowOpen.Invoke\t" + (this.IsModal ? "モーダル" : "モードレス") + " ウィンドウ表示", Category.Info, Priority.None);
            if(IsModal ){
                // モーダル表示
                bool? b = m_winOpened.ShowDialog();
                if (b.HasValue)
                {
                    confirmation.Confirmed = b.Value;
                }
                eventArgs.Callback();
            }else{
                // モードレス表示
                m_winOpened.Show();
                // Show returns at once, so the callback runs while the window is still open and
                // Confirmed is still false.
                eventArgs.Callback();
            }
        }
        #endregion

        #region [Private] 関数
        /// <summary>Window と ウィンドウ間通信できるようにする。 </summary>
        private void addHandler()
        {
            // 呼出し元の Window
            m_winInvoked = Window.GetWindow(base.AssociatedObject);
            // Removing before adding keeps a single subscription on the calling window even when
            // addHandler runs again for a later window.
            KsEventInteraction.RemoveInteractionSentHandler(m_winInvoked, m_winInvoked_InteractionSent);
            KsEventInteraction.AddInteractionSentHandler(m_winInvoked, m_winInvoked_InteractionSent);

            // Open した Window
            // ウィンドウ間通信イベント
            KsEventInteraction.AddInteractionSentHandler(m_winOpened, m_winOpened_InteractionSent);
        }

        /// <summary>ウィンドウ間通信できなくする。</summary>
        private void removeHandler()
        {
            // Open した Window
            // ウィンドウ間通信イベント
            KsEventInteraction.RemoveInteractionSentHandler(m_winOpened, m_winOpened_InteractionSent);
            // m_winInvoked is null if addHandler never ran or the action has been detached.
            if (m_winInvoked != null)
            {
                KsEventInteraction.RemoveInteractionSentHandler(m_winInvoked, m_winInvoked_InteractionSent);
            }
        }

        /// <summary>Window が Loaded されたときの処理。</summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">RoutedEventArgs クラスのオブジェクト。</param>
        void m_winOpened_Loaded( object sender, RoutedEventArgs e )
        {
            addHandler();
        }

        /// <summary>Window が Unloaded されたときの処理。</summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">RoutedEventArgs クラスのオブジェクト。</param>
        void m_winOpened_Unloaded( object sender, RoutedEventArgs e )
        {
            Window winClosed = sender as Window;
            // An older window from an earlier Invoke can unload after m_winOpened was replaced;
            // only that window's own relay handler is removed, so the calling window keeps
            // relaying to the current window.
            if (winClosed != null && winClosed != m_winOpened)
            {
                KsEventInteraction.RemoveInteractionSentHandler(winClosed, m_winOpened_InteractionSent);
                return;
            }
            removeHandler();
        }

        /// <summary>呼出し元 Window 側から同期処理を受けた時に受信するイベント。</summary>
        /// <param name="e">KsEventArgsInteraction クラスのオブジェクト。Notification を取得できる。</param>
        protected void m_winInvoked_InteractionSent(object sender, KsEventArgsInteraction e)
        {
            if (e == null )
            {
                ObviVo.SystemLog.Log("KsActWindowOpen.m_winInvoked_InteractionSent\te is null.", Category.Exception, Priority.High);
                return;
            }
            Notification notification = e.InteractionInf;
            if (notification == null)
            {
                ObviVo.SystemLog.Log("KsActWindowOpen.m_winInvoked_InteractionSent\tnotification is null.", Category.Exception, Priority.High);
                return;
            }

            // メインから受けた通知を他ウィンドウに送る
            KsEventArgsInteraction eOpened = new KsEventArgsInteraction(KsEventInteraction.InteractionReceivedEvent, m_winInvoked, notification);
            m_winOpened.RaiseEvent(eOpened);
        }
        /// <summary>別ウィンドウ側から同期処理を受けた時に受信するイベント。</summary>
        /// <param name="sender">イベント発生元のオブジェクト。</param>
        /// <param name="e">KsEventArgsInteraction クラスのオブジェクト。</param>
        protected void m_winOpened_InteractionSent(object sender, KsEventArgsInteraction e)
        {
            if (e == null)
            {
                ObviVo.SystemLog.Log("KsActWindowOpen.m_winOpened_InteractionSent\te is null.", Category.Exception, Priority.High);
                return;
            }
            Notification notification = e.InteractionInf;
            if (notification == null)
            {
                ObviVo.SystemLog.Log("KsActWindowOpen.m_winOpened_InteractionSent\tnotification is null.", Category.Exception, Priority.High);
                return;
            }

            // 他ウインドウ側から受けた通知をメインに送る
            KsEventArgsInteraction eOpened = new KsEventArgsInteraction(KsEventInteraction.InteractionReceivedEvent, m_winOpened, notification);
            m_winInvoked.RaiseEvent(eOpened);
        }
        #endregion
        #region [Private] 変数
        private Window m_winInvoked;                                                       // 呼出し元 Window
        /// <summary>
        /// Protected, so subclasses can reach the window opened by the latest Invoke.
        /// </summary>
        protected Window m_winOpened;                                                       // 表示するウィンドウ
        #endregion
    }
}
