/*
 * A trigger action on a DataGrid that reacts to a Prism interaction request. It reads the
 * notification's Content as a command string and, for "Refresh", refreshes the grid's item view. A
 * missing associated grid, event args or notification context is logged through ObviVo.SystemLog
 * as a high-priority exception, and the call stops there.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using DordeVex.Framework;

namespace DordeVex.Interaction
{
    /// <summary>
    /// データグリッドの状態を変更するアクションクラスです。
    /// </summary>
    public class KsActDataGrid : TriggerAction<DataGrid>
    {

        #region PublicMethod

        /// <summary>
        /// データグリッドの状態を変更します。
        /// </summary>
        /// <param name="parameter">アクションパラメータ</param>
        protected override void Invoke(object parameter)
        {
            DataGrid grid = this.AssociatedObject;
            if (null == grid)
            {
                ObviVo.SystemLog.Log( "KsActDataGrid.Invoke" + "\t" + "DataGrid is null.", Microsoft.Practices.Prism.Logging.Category.Exception, Microsoft.Practices.Prism.Logging.Priority.High);
                return;
            }

            // The parameter is expected to be the event args raised by an InteractionRequest
            // trigger; any other type, or null, is logged and ignored.
            InteractionRequestedEventArgs args = parameter as InteractionRequestedEventArgs;
            if (null == args)
            {
                ObviVo.SystemLog.Log( "KsActDataGrid.Invoke" + "\t" + "InteractionRequestedEventArgs is null.", Microsoft.Practices.Prism.Logging.Category.Exception, Microsoft.Practices.Prism.Logging.Priority.High);
                return;
            }

            Notification notice = args.Context;
            if (null == notice)
            {
                ObviVo.SystemLog.Log( "KsActDataGrid.Invoke" + "\t" + "Notification is null.", Microsoft.Practices.Prism.Logging.Category.Exception, Microsoft.Practices.Prism.Logging.Priority.High);
                return;
            }

            // Content that is not a string becomes null, and a null or unknown command matches no
            // case and does nothing.
            string strCmd = notice.Content as string;
            switch (strCmd)
            {
                case "Refresh":
                    // Refresh regenerates the item view, so sorting and filtering are applied
                    // again to the current source data.
                    grid.Items.Refresh();
                    break;
            }
        }

        #endregion

    }
}
