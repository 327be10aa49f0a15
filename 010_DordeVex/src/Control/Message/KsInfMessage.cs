using System.Windows;

using Microsoft.Practices.Prism.ViewModel;

namespace DordeVex.Control.Message
{
    /// <summary>メッセージダイアログ用のデータ型</summary>
    public class KsInfMessage : NotificationObject
    {
        /// <summary>ボタンの種類</summary>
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
        private MessageBoxButton m_buttonType;

        /// <summary>アイコンの種類</summary>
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
        private MessageBoxImage m_iconType;

        /// <summary>メッセージ</summary>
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
        private string m_strMessage;
    }
}
