/*
 * A trigger action that closes the window containing its associated element. Before closing, it
 * copies IsAccepted and Content to the window's KsWindowModel data context as IsAccepted and
 * CloseContent. It finds the window with Window.GetWindow and logs and stops if the associated
 * object, the window or the window model is missing. It then either sets DialogResult or calls
 * Close, depending on whether the model reports a modal window with a non-null result.
 */
using System;
using System.Windows;
using System.Windows.Interactivity;
using DordeVex.Framework;

namespace DordeVex.Interaction
{
    /// <summary>
    /// ダイアログを閉じるアクションクラスです。
    /// </summary>
    public class KsActWindowClose : TriggerAction<DependencyObject>
    {

        #region PrivateField

        /// <summary>
        /// ダイアログを閉じる結果
        /// </summary>
        private bool? m_bAccepted = null;

        /// <summary>
        /// ダイアログを閉じる時に受け渡す情報
        /// </summary>
        private object m_objContent;

        #endregion

        #region PublicProperty

        /// <summary>
        /// ダイアログを閉じる結果を取得・設定します。
        /// </summary>
        public bool? IsAccepted
        {
            get
            {
                // Null by default, in which case Invoke calls Close instead of setting
                // DialogResult.
                return m_bAccepted;
            }

            set
            {
                m_bAccepted = value;
            }
        }

        /// <summary>
        /// ダイアログを閉じる時に受け渡す情報を取得・設定します。
        /// </summary>
        public object Content
        {
            set
            {
                m_objContent = value;
            }

            get
            {
                return m_objContent;
            }
        }

        #endregion

        #region PublicMethod

        /// <summary>
        /// ダイアログを閉じます。
        /// </summary>
        /// <param name="parameter">アクションパラメータ</param>
        protected override void Invoke(object parameter)
        {
            DependencyObject depend = this.AssociatedObject;
            if (null == depend)
            {
                ObviVo.SystemLog.Log( "KsActWindowClose.Invoke" + "\t" + "連携オブジェクトが未設定です。", Microsoft.Practices.Prism.Logging.Category.Exception, Microsoft.Practices.Prism.Logging.Priority.High);
                return;
            }

            // GetWindow walks up the element tree and returns null for an element that is not
            // hosted in a window.
            Window win = Window.GetWindow(depend);

            // ダイアログを取得できなかった場合
            if (null == win)
            {
                ObviVo.SystemLog.Log( "KsActWindowClose.Invoke" + "\t" + "クローズするダイアログが不明です。", Microsoft.Practices.Prism.Logging.Category.Exception, Microsoft.Practices.Prism.Logging.Priority.High);
                return;
            }

            // ダイアログからウィンドウモデルを取得できなかった場合
            var vmWindow = win.DataContext as KsWindowModel;
            if (null == vmWindow)
            {
                ObviVo.SystemLog.Log("KsActWindowClose.Invoke" + "\t" + "WindowModel is null.", Microsoft.Practices.Prism.Logging.Category.Exception, Microsoft.Practices.Prism.Logging.Priority.High);
                return;
            }

            // Copied before the window closes, so the result and content are already on the model
            // when closing completes.
            vmWindow.IsAccepted = IsAccepted;
            vmWindow.CloseContent = Content;

            // Assigning DialogResult closes a window shown with ShowDialog; a modeless window is
            // closed directly, since setting DialogResult on it would throw. A window with no
            // result is closed directly as well.
            if (true == vmWindow.IsModal && null != vmWindow.IsAccepted)
            {
                win.DialogResult = vmWindow.IsAccepted;
            }
            else
            {
                win.Close();
            }
        }

        #endregion

    }
}
