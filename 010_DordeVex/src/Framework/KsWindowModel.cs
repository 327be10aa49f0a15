/*
 * Abstract base for window-level view models. It has no parent view model and keeps a Title that
 * raises change notification. InteractionContent and InteractionTitle are passed through to an
 * attached Prism Confirmation; without one, the getters return null and the setters write a
 * high-priority exception log entry instead of keeping the value. CloseContent, IsModal and
 * IsAccepted are plain stored values with no change notification.
 */
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace DordeVex.Framework
{
    public abstract class KsWindowModel : KsViewModel
    {
        #region フィールド

        private string m_strTitle;
        private object m_objContentClose;

        private Confirmation m_confirm;

        private bool m_bModal;
        private bool? m_bAccepted;

        #endregion

        /// <summary>
        /// Starting Title at "" rather than null goes through the setter, so a change notification
        /// is raised for the initial title as well.
        /// </summary>
        protected KsWindowModel()
            : base(null)
        {
            Title = "";
        }

        /// <summary>タイトル</summary>
        public override string Title
        {
            get { return m_strTitle; }
            set
            {
                m_strTitle = value;
                RaisePropertyChanged(() => Title);
            }
        }
        /// <summary>
        /// No local copy is kept: the value lives on the Confirmation, so assigning another
        /// Confirmation changes what both interaction properties return.
        /// </summary>
        public override object InteractionContent
        {
            get
            {
                object objContent = null;

                if (Confirmation != null)
                    objContent = Confirmation.Content;

                return objContent;
            }
            set
            {
                if (Confirmation != null)
                    Confirmation.Content = value;
                else
                    ObviVo.SystemLog.Log(
                        "KsWindowModel.Confirmation\t" + "Confirmation is null.",
                        category: Microsoft.Practices.Prism.Logging.Category.Exception,
                        priority: Microsoft.Practices.Prism.Logging.Priority.High);
            }
        }
        public override string InteractionTitle
        {
            get
            {
                string strTitle = null;

                if (Confirmation != null)
                    strTitle = Confirmation.Title;

                return strTitle;
            }
            set
            {
                if (Confirmation != null)
                    Confirmation.Title = value;
                else
                    ObviVo.SystemLog.Log(
                        "KsWindowModel.Confirmation\t" + "Confirmation is null.",
                        category: Microsoft.Practices.Prism.Logging.Category.Exception,
                        priority: Microsoft.Practices.Prism.Logging.Priority.High);
            }
        }
        public override object CloseContent
        {
            get { return m_objContentClose; }
            set { m_objContentClose = value; }
        }
        /// <summary>通知</summary>
        public Confirmation Confirmation
        {
            get { return m_confirm; }
            set { m_confirm = value; }
        }
        public bool IsModal
        {
            get { return m_bModal; }
            set { m_bModal = value; }
        }
        /// <summary>
        /// Null until something assigns it, so it can tell "not decided" apart from true and false.
        /// </summary>
        internal bool? IsAccepted
        {
            get { return m_bAccepted; }
            set { m_bAccepted = value; }
        }
    }
}
