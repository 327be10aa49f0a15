/*
 * Lets a view model react to interactions sent to a window. Once the associated element is loaded,
 * the behavior registers a handler through KsEventInteraction on the Window that contains the
 * element. Each interaction received is then passed, as its KsEventArgsInteraction, to the bound
 * ReceiveInteractionCommand. Registration waits for Loaded, when the element sits in its window's
 * tree, and each Loaded first drops the handler from the window used before. A missing window,
 * missing event args or an unbound command is logged and skipped.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;
using DordeVex.Framework;

namespace DordeVex.Interaction
{
    /// <summary>
    /// Window의 RequestInteraction이 들어오면 ReceiveInteractionCommand에 바인딩된 Command를 실행한다.
    /// </summary>
    public class KsBhvInteractionReceive : Behavior<FrameworkElement>
    {
        #region Member Variables
        /// <summary>
        /// The window the handler is registered on now, or null when there is none.
        /// </summary>
        private Window m_win;

        /// <summary>
        /// The default is null, so until a command is bound, each received interaction only writes
        /// an error to the log.
        /// </summary>
        public static DependencyProperty ReceiveInteractionCommandProperty
            = DependencyProperty.Register(
                "ReceiveInteractionCommand",
                typeof(ICommand),
                typeof(KsBhvInteractionReceive),
                new PropertyMetadata(null));
        #endregion
        //=============================================================================================================
        #region Member Properties
        public ICommand ReceiveInteractionCommand
        {
            get { return (ICommand)GetValue(ReceiveInteractionCommandProperty); }
            set { SetValue(ReceiveInteractionCommandProperty, value); }
        }
        #endregion
        //=============================================================================================================
        #region Protected Method
        protected override void OnAttached()
        {
            base.OnAttached();

            this.AssociatedObject.Loaded += onLoaded;
        }

        protected override void OnDetaching()
        {
            this.AssociatedObject.Loaded -= onLoaded;

            // The window handler is removed as well, so a detached behavior no longer receives
            // interactions.
            if (m_win != null)
            {
                KsEventInteraction.RemoveInteractionReceivedHandler(m_win, onInteractionReceive);
                m_win = null;
            }

            base.OnDetaching();
        }
        #endregion
        //=============================================================================================================
        #region Private Method
        private void onLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded can run more than once for the same element. Removing the handler first keeps
            // a single registration, on the current window.
            if (m_win != null)
                KsEventInteraction.RemoveInteractionReceivedHandler(m_win, onInteractionReceive);
            m_win = Window.GetWindow(this.AssociatedObject);
            // When no window contains the element, nothing is registered until the next Loaded.
            if (m_win == null)
            {
                ObviVo.SystemLog.Log("KsBhvInteractionReceive.onLoaded\tWindow is null.", Microsoft.Practices.Prism.Logging.Category.Exception, Microsoft.Practices.Prism.Logging.Priority.High);
                return;
            }

            // 윈도우가 Interaction Request를 받을수 있도록 이벤트 핸들러를 등록한다.
            KsEventInteraction.AddInteractionReceivedHandler(m_win, onInteractionReceive);
        }

        /// <summary>
        /// This is protected virtual so a subclass can handle interactions differently. The base
        /// passes the whole event args as the command parameter and does not check CanExecute
        /// first.
        /// </summary>
        protected virtual void onInteractionReceive(object sender, KsEventArgsInteraction e)
        {
            if (e == null)
            {
                ObviVo.SystemLog.Log("KsBhvInteractionReceive.onInteractionReceive\tKsEventArgsInteraction is null.", Microsoft.Practices.Prism.Logging.Category.Exception, Microsoft.Practices.Prism.Logging.Priority.High);
                return;
            }

            if (ReceiveInteractionCommand == null)
            {
                ObviVo.SystemLog.Log("KsBhvInteractionReceive.onInteractionReceive\tReceiveInteractionCommand is null.", Microsoft.Practices.Prism.Logging.Category.Exception, Microsoft.Practices.Prism.Logging.Priority.High);
                return;
            }

            ReceiveInteractionCommand.Execute(e);
        }
        #endregion
    }
}
