/*
 * Shows a modal message box through a Prism Confirmation and returns the button the user chose.
 * The message, button set and icon go into a KsInfMessage that becomes the confirmation's content.
 * The confirmation is handed to the window model of a new KsWinMessage, and the dialog is shown.
 * After it closes, the confirmation's content is read back as text and mapped to a
 * MessageBoxResult.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Windows;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using DordeVex.Control.Message;
using DordeVex.Framework;

namespace DordeVex.Control
{
    public class KsDlgMessage : NotificationObject
    {
        public MessageBoxResult Show(
            string strMessage, 
            string strTitle, 
            MessageBoxButton buttonType,
            MessageBoxImage iconType)
        {
            // None is what comes back on every path that does not read back one of the four
            // recognised answers.
            MessageBoxResult result = MessageBoxResult.None;
            Confirmation notification = new Confirmation();

            // Title
            notification.Title = strTitle;
            
            // Content
            KsInfMessage info = new KsInfMessage();
            info.ButtonType = buttonType;
            info.IconType = iconType;
            info.Message = strMessage;

            notification.Content = info;

            // Window
            KsWinMessage win = new KsWinMessage();
            // KsWinMessage sets its DataContext to a KsWmMessage, which is a KsWindowModel, in its
            // constructor, so this cast finds the model the dialog binds to.
            KsWindowModel vmWin = win.DataContext as KsWindowModel;
            if (vmWin == null)
            {
                ObviVo.SystemLog.Log("KsDlgMessage.Show\tWindowModel is null.", Microsoft.Practices.Prism.Logging.Category.Exception, Microsoft.Practices.Prism.Logging.Priority.High);
                return result;
            }
            vmWin.Confirmation = notification;

            // Show
            vmWin.IsModal = true;
            vmWin.IsAccepted = null;
            bool? bResult = win.ShowDialog();

            // A null dialog result or null content leaves None.
            if (bResult != null && notification.Content != null)
            {
                string strContent = notification.Content.ToString();
                // Matching is exact and case-sensitive on the whole text: content whose text is
                // "MessageBoxResult.Yes" gives Yes, and any other text leaves None.
                if (strContent == "MessageBoxResult.OK")
                    result = MessageBoxResult.OK;
                else if (strContent == "MessageBoxResult.Yes")
                    result = MessageBoxResult.Yes;
                else if (strContent == "MessageBoxResult.No")
                    result = MessageBoxResult.No;
                else if (strContent == "MessageBoxResult.Cancel")
                    result = MessageBoxResult.Cancel;
            }

            return result;
        }
    }
}
