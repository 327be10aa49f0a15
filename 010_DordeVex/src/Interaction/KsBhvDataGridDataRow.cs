/*
 * Behavior that keeps a DataGrid's selection in step with a bindable SelectedDataRow holding a
 * System.Data.DataRow. When the grid's selection changes, the selected DataRowView's Row is
 * written into the property. When the property changes, the grid's items are searched for the
 * DataRowView wrapping that row and it is selected, or the selection is cleared when none is
 * found. The SelectionChanged handler is added when the behavior is attached and removed when it
 * is detached.
 */
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using DordeVex.Framework;

namespace DordeVex.Interaction
{
    public class KsBhvDataGridDataRow : Behavior<DataGrid>
    {
        /// <summary>
        /// 選択したDataRow
        /// ※staticになっているが インスタンスレベルで問題なし
        /// </summary>
        public static readonly DependencyProperty SelectedDataRowProperty =
            DependencyProperty.Register("SelectedDataRow", typeof(DataRow), typeof(KsBhvDataGridDataRow),
                                        new PropertyMetadata(null, onSelectedDataRowPropertyChanged));

        public DataRow SelectedDataRow
        {
            get { return (DataRow)GetValue(SelectedDataRowProperty); }
            set { SetValue(SelectedDataRowProperty, value); }
        }

        #region フィールド

        /// <summary>
        /// The grid captured when the behavior is attached; it stays null before that.
        /// </summary>
        private DataGrid m_grid;

        #endregion

        #region 機能(保護)

        protected override void OnAttached()
        {
            base.OnAttached();

            m_grid = AssociatedObject;
            m_grid.SelectionChanged += m_grid_SelectionChanged;
        }
        protected override void OnDetaching()
        {
            m_grid.SelectionChanged -= m_grid_SelectionChanged;

            base.OnDetaching();
        }

        #endregion

        #region 機能(非公開)

        #region イベントハンドラ

        /// <summary>
        /// SelectedDataRowプロパティ変更時のイベントハンドラ
        /// </summary>
        /// <param name="d">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private static void onSelectedDataRowPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The static callback passes the change on to the instance whose property changed.
            KsBhvDataGridDataRow behavior = d as KsBhvDataGridDataRow;
            if (behavior != null)
                behavior.onSelectedDataRowPropertyChanged(e);
        }

        private void onSelectedDataRowPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            DataRowView drv = null;

            // Changes that arrive before the behavior is attached are ignored.
            if (null == m_grid) return;
            ItemCollection items = m_grid.Items;
            foreach (var objItem in items)
            {
                DataRowView drvWk = objItem as DataRowView;
                if (drvWk != null)
                {
                    // Rows are compared by reference, so a null SelectedDataRow matches no item
                    // and ends in clearing the selection.
                    if (drvWk.Row == SelectedDataRow)
                    {
                        drv = drvWk;
                        break;
                    }
                }
            }

            // Selecting the item raises SelectionChanged, which writes back the same row. The
            // property is then unchanged, so the change callback does not run again and the two
            // updates do not loop.
            m_grid.SelectedItem = drv;
        }

        private void m_grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection, or an item that is not a DataRowView, leaves SelectedDataRow at
            // its last value.
            var row = m_grid.SelectedItem as DataRowView;
            if (row != null)
                SelectedDataRow = row.Row;
        }

        #endregion

        #endregion
    }
}
