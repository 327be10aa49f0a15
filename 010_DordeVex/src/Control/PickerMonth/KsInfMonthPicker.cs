/*
 * Carries what the month-picker window shows: a message and a nullable month value. Each raises
 * PropertyChanged on set, so bindings in the window refresh; KsDlgPickerMonth fills one as the
 * Confirmation content.
 */
using System;

using Microsoft.Practices.Prism.ViewModel;

namespace DordeVex.Control.PickerMonth
{
    /// <summary>月指定ダイアログ用のデータ型</summary>
    public class KsInfMonthPicker : NotificationObject
    {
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

        /// <summary>月の初日</summary>
        public DateTime? Month
        {
            get
            {
                return m_dtMonth;
            }
            set
            {
                m_dtMonth = value;
                RaisePropertyChanged(() => this.Month);
            }
        }
        private DateTime? m_dtMonth;
    }
}
