/*
 * Base class for view models that pass shared window values up a chain of parents. Title,
 * InteractionContent, InteractionTitle and CloseContent read from and write to ParentVm, so every
 * model in the chain forwards to the one above it. With no parent, reads give null and writes are
 * dropped, unless a subclass overrides the virtual property. Cursor is kept locally and raises
 * change notification.
 */
using Microsoft.Practices.Prism.ViewModel;          // NotificationObject
using System.Windows.Input;

namespace DordeVex.Framework
{
    /// <summary> ViewModel のスーパークラス。</summary>
    /// <remarks>
    /// ViewModel は、NotificationObject から派生し、プロパティに通知を行う。
    /// </remarks>
    public abstract class KsViewModel : NotificationObject
    {
        #region [親ViewModel へ委譲するプロパティ]
        #region [Property] Title
        /// <summary>ダイアログ タイトル。</summary>
        public virtual string Title
        {
            get
            {
                // Forwarding recurses through the chain: a grandchild's read goes to its parent,
                // which forwards to its own parent, until a model with no parent or an overriding
                // property answers.
                if (ParentVm != null)
                {
                    return ParentVm.Title;
                }
                return null;
            }
            set
            {
                if (ParentVm != null)
                {
                    ParentVm.Title = value;
                }
            }
        }
        #endregion

        #region [Property] InteractionContent
        /// <summary>子Windowから親Windowに戻すコンテンツ。</summary>
        public virtual object InteractionContent
        {
            get
            {
                if (ParentVm != null)
                {
                    return ParentVm.InteractionContent;
                }
                return null;
            }
            set
            {
                if (ParentVm != null)
                {
                    ParentVm.InteractionContent = value;
                }
            }
        }
        #endregion

        #region [Property] InteractionTitle
        /// <summary>ダイアログ タイトル。</summary>
        public virtual string InteractionTitle
        {
            get
            {
                if (ParentVm != null)
                {
                    return ParentVm.InteractionTitle;
                }
                return null;
            }
            set
            {
                if (ParentVm != null)
                {
                    ParentVm.InteractionTitle = value;
                }
            }
        }
        #endregion

        #region [Property] CloseContent
        /// <summary>ウィンドウを閉じる時に、ウィンドウに戻す値</summary>
        public virtual object CloseContent
        {
            get
            {
                if (ParentVm != null)
                {
                    return ParentVm.CloseContent;
                }
                return null;
            }
            set
            {
                if (ParentVm != null)
                {
                    ParentVm.CloseContent = value;
                }
            }
        }
        #endregion
        #endregion

        #region [Public]
        /// <summary>コンストラクタ。</summary>
        /// <param name="vmParent">親ViewModel。</param>
        protected KsViewModel(KsViewModel vmParent)
        {
            // A null parent makes this model the top of the chain, where the forwarded properties
            // return null unless overridden.
            ParentVm = vmParent;
        }

        /// <summary>親ViewModel。</summary>
        public KsViewModel ParentVm
        {
            // Changing ParentVm raises no change notification, so bindings to the forwarded
            // properties are not refreshed when the chain is rewired.
            get { return m_vmParent; }
            set { m_vmParent = value; }
        }

        /// <summary>カーソルの状態。</summary>
        public Cursor Cursor
        {
            get { return m_cursor; }
            set
            {
                m_cursor = value;
                // Cursor is the only property that raises PropertyChanged on this object; the
                // forwarded setters raise nothing here.
                RaisePropertyChanged(() => Cursor);
            }
        }
        #endregion

        #region [Private] 変数
        private KsViewModel m_vmParent;         // 親ViewModel
        private Cursor m_cursor;                // カーソルの状態
        #endregion
    }
}
