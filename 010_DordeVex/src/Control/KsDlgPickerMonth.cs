/*
 * Shows a month-selection window modally and keeps the chosen month. Show packs the title, message
 * and initial month into a Confirmation whose Content is a KsInfMonthPicker, then hands it to the
 * window's KsWindowModel and blocks in ShowDialog. On a true result it copies the window model's
 * InteractionContent into Month, which raises change notification.
 */
using System;

using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.Prism.ViewModel;
using System.Windows;
using System.Windows.Interactivity;
using DordeVex.Framework;
using Microsoft.Practices.Prism.Logging;

namespace DordeVex.Control
{
    /// <summary>月指定ダイアログ</summary>
    public class KsDlgPickerMonth : NotificationObject
    {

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

        /// <summary>月指定ダイアログの表示。</summary>
        /// <param name="strTitle">ダイアログのタイトル。</param>
        /// <param name="strMessage">ダイアログに表示するメッセージ文。</param>
        /// <param name="dtInitial">初期値。</param>
        /// <returns>呼出先がOKならTrue。</returns>
        public bool Show(string strTitle, string strMessage, DateTime? dtInitial)
        {
            // Stays false on every early exit, so a missing window model, or a dialog closed with
            // false or null, leaves Month unchanged.
            bool bRet = false;
            Confirmation confirmation = new Confirmation();
            confirmation.Title = strTitle;
            confirmation.Content = new PickerMonth.KsInfMonthPicker()
            {
                Message = strMessage,
                Month = dtInitial
            };

            PickerMonth.KsWinPickerMonth win = new PickerMonth.KsWinPickerMonth();
            KsWindowModel winMdl = win.DataContext as KsWindowModel;
            if (winMdl == null)
            {
                ObviVo.SystemLog.Log("KsDlgPickerMonth.Show\tWindowModel is null.", Category.Exception, Priority.High);
                return bRet;
            }
            // ここでWindow側に渡したいものをセットしておけばじゅうぶん
            winMdl.Confirmation = confirmation;
            winMdl.IsModal = true;
            winMdl.IsAccepted = null;
            // ShowDialog blocks until the window closes, so the result and InteractionContent are
            // read only after the user is done.
            bool? bResult = win.ShowDialog();
            if (bResult.HasValue && bResult.Value)
            {
                // The cast unboxes InteractionContent, so on a true result it must hold a
                // DateTime; the value replaces Month even when dtInitial was null.
                this.Month = (DateTime)(winMdl.InteractionContent);
                bRet = true;
            }
            return bRet;
        }// Show()
    }
}
