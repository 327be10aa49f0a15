/*
 * Trigger action on a DataGrid that applies and records column layout through a KsLstColumn passed
 * as the content of an interaction request. When the notification title is "Set", every column is
 * first shown. Each list entry's column, matched by header name, is then shown or collapsed by the
 * sign of its Order, moved into place and given its saved width. In every case the same list
 * object is then cleared and refilled from the grid's current state, so the requester reads the
 * result from the Content it supplied.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using KsCore.Model;
using DordeVex.Framework;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.Prism.Logging;
using System.Windows.Interactivity;

namespace DordeVex.Interaction
{
    /// <summary>
    /// カラム管理アクション
    /// </summary>
    public class KsActDataGridMngColumn : TriggerAction<DataGrid>
    {
        protected override void Invoke(object parameter)
        {
            // Each missing link in the chain from argument to column list is logged and ends the
            // action without touching the grid.
            var confirmation = parameter as InteractionRequestedEventArgs;
            if (confirmation == null)
            {
                ObviVo.SystemLog.Log("KsActDataGridGetColumnList.Invoke\t" + "InteractionRequestedEventArgs is null.",
                    category: Category.Exception,
                    priority: Priority.High);
                return;
            }

            //Notification
            var notification = confirmation.Context;
            if (notification == null)
            {
                ObviVo.SystemLog.Log("KsActDataGridGetColumnList.Invoke\t" + "Notification is null.",
                    category: Category.Exception,
                    priority: Priority.High);
                return;
            }

            var lstColumn = notification.Content as KsLstColumn;
            if (lstColumn == null)
            {
                ObviVo.SystemLog.Log("KsActDataGridGetColumnList.Invoke\t" + "lstColumn is null.",
                    category: Category.Exception,
                    priority: Priority.High);
                return;
            }

            bool bSet = false;
            // Only the exact title "Set" applies a layout. Any other title only records the grid's
            // current layout.
            if (notification.Title == "Set")
                bSet = true;

            DataGrid gridMain = AssociatedObject;
            if (bSet)
            {
                // Resets every column so that columns not named in the list end up visible.
                foreach (DataGridColumn column in gridMain.Columns)
                {
                    column.DisplayIndex = 0;
                    column.Visibility = Visibility.Visible;
                }
                // Walking the list backwards and moving each matched column to index 0 leaves the
                // matched columns in list order at the front. For example, list [A,B,C] is handled
                // C, B, A and ends as A, B, C followed by the unmatched columns.
                for (int i = lstColumn.Count - 1; i >= 0; i--)
                {
                    KsInfColumn infColumn = lstColumn[i];
                    string strConfigColumnName = infColumn.Name;

                    DataGridColumn column = null;
                    // The first column whose header name equals the entry's name is used. Entries
                    // with no matching column are skipped.
                    foreach (DataGridColumn clm in gridMain.Columns)
                    {
                        string strHeaderName = getHeaderName(clm);
                        if (strHeaderName == strConfigColumnName)
                        {
                            column = clm;
                            break;
                        }
                    }

                    if (column == null)
                        continue;

                    if (infColumn.Order < 0)
                    {
                        column.Visibility = Visibility.Collapsed;

                        // 元のヘッダ部をクリアしないと、次回　前回のヘッダ幅を取得してしまうので クリアする
                        FrameworkElement objHeader = column.Header as FrameworkElement;
                        if (objHeader != null)
                        {
                            DataGridColumnHeader objHeaderParent = objHeader.Parent as DataGridColumnHeader;
                            if (objHeaderParent != null)
                                objHeaderParent.Content = null;
                        }
                    }
                    else
                        column.Visibility = Visibility.Visible;

                    column.DisplayIndex = 0; // これが0だとStarサイジングできるが、可視非可視切替に不具合が発生する。
                    column.Width = infColumn.Width;
                }
            }

            #region 新しく保存 古いの削除して新しいの保存

            // 保存
            KsLstColumn lstColumnOld = lstColumn.Clone();
            lstColumn.Clear();

            // Visible columns take their DisplayIndex as Order. A hidden column keeps its earlier
            // negative Order if it had one; otherwise it gets the next value from -1, -2, … in
            // grid column order.
            int nOrderHiddenStart = -1;
            foreach (DataGridColumn columnGrid in gridMain.Columns)
            {
                string strHeaderName = getHeaderName(columnGrid);
                KsInfColumn infColumn = new KsInfColumn();
                infColumn.Name = strHeaderName;
                // Widths of hidden columns are replaced below with the old entry's width when an
                // old entry exists.
                infColumn.Width = columnGrid.ActualWidth;
                if (columnGrid.Visibility == Visibility.Visible)
                    infColumn.Order = columnGrid.DisplayIndex;
                else
                {
                    int nOrderOld = 0;

                    // 現在隠れているカラムの場合
                    KsInfColumn infColumnOld = lstColumnOld.Find(strHeaderName);
                    if (infColumnOld != null)
                    {
                        if (infColumnOld.Order < 0)
                            nOrderOld = infColumnOld.Order;

                        // 現在のサイズを保存(最後に暗黙のStarサイジングに設定して見えなくなったので、専用項目に復帰させる)
                        infColumn.Width = infColumnOld.Width;
                    }

                    if (nOrderOld < 0)
                        infColumn.Order = nOrderOld;
                    else
                        infColumn.Order = nOrderHiddenStart--;
                }

                lstColumn.Add(infColumn);
            }
            lstColumn.Sort(true);

            #endregion
        }

        /// <summary>
        /// The header name is the header itself when it is a string, otherwise the Name of a
        /// FrameworkElement header, and null for any other header. It is virtual so that subclasses
        /// can change how columns are matched.
        /// </summary>
        protected virtual string getHeaderName(DataGridColumn column)
        {
            string strHeader = column.Header as string;
            if (strHeader == null)
            {
                FrameworkElement objHeader = column.Header as FrameworkElement;
                if (objHeader != null)
                    strHeader = objHeader.Name;
            }

            return strHeader;
        }
    }
}
