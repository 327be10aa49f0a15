using DordeVex.Framework;
using Microsoft.Practices.Prism.Commands;
using System.Windows;

namespace DordeVex.Control.Message
{
    /// <summary>
    /// メッセージダイアログのビューモデルクラスです。
    /// </summary>
    public class KsVmMessage : KsViewModel
    {
        #region Member Variables
        private DelegateCommand<MessageBoxResult> m_cmdClose;
        private MessageBoxButton m_buttonType;
        private MessageBoxImage m_iconType;
        private string m_strMessage;
        #endregion
        //=============================================================================================================
        #region Constructors and Destructors
        public KsVmMessage(KsViewModel vmParent)
            : base(vmParent)
        {
            this.Title = InteractionTitle;

            // The buttons, icon and text are taken only when the interaction content is a
            // KsInfMessage; otherwise the defaults (OK, MessageBoxImage.None, no text) stay.
            KsInfMessage info = InteractionContent as KsInfMessage;
            if (info != null)
            {
                this.ButtonType = info.ButtonType;
                this.IconType = info.IconType;
                this.Message = info.Message;
            }
        }
        #endregion
        //=============================================================================================================
        #region Data Binding Property

        public MessageBoxButton ButtonType
        {
            get
            {
                return m_buttonType;
            }
            set
            {
                m_buttonType = value;
                RaisePropertyChanged(() => this.ButtonType);
            }
        }

        public MessageBoxImage IconType
        {
            get
            {
                return m_iconType;
            }
            set
            {
                m_iconType = value;
                RaisePropertyChanged(() => this.IconType);
            }
        }

        public string Message
        {
            get
            {
                return m_strMessage;
            }
            set
            {
                m_strMessage = value;
                RaisePropertyChanged(() => this.Message);
            }
        }

        public DelegateCommand<MessageBoxResult> CloseCmd
        {
            get
            {
                if (m_cmdClose == null)
                {
                    m_cmdClose = new DelegateCommand<MessageBoxResult>(
                        result =>
                        {
                            // The pressed button goes back as "MessageBoxResult.OK", "...Yes",
                            // "...No" or "...Cancel", the strings KsDlgMessage.Show compares.
                            InteractionContent = "MessageBoxResult." + result.ToString();
                        });
                }

                return m_cmdClose;
            }
        }
        #endregion
    }
}
