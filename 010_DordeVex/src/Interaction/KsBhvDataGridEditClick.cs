/*
 * A behavior that handles a left mouse press anywhere in a DataGrid. It finds the cell under the
 * pointer and, if the cell is editable and not already editing, focuses it. It then selects the
 * cell, or its row when the grid selects whole rows. It only focuses and selects and never calls
 * BeginEdit itself. The handler is added to the stored grid on attach and removed from the same
 * grid on detach, and KsTree walks up the visual tree from the pressed element.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using DordeVex.Framework;

namespace DordeVex.Interaction
{
    /// <summary>
    /// データグリッドの編集セルをクリックした時に編集モードにするビヘイビアクラスです。
    /// </summary>
    public class KsBhvDataGridEditClick : Behavior<DataGrid>
    {

        #region PrivateField

        /// <summary>
        /// データグリッド
        /// </summary>
        private DataGrid m_grid;

        #endregion

        #region PublicMethod

        /// <summary>
        /// ビヘイビアがUI要素に設定された時に呼び出されます。
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();

            m_grid = AssociatedObject;
            // The preview event tunnels from the root downward, so this handler runs before the
            // cell and its content handle the press.
            AddMouseButtonHandler(m_grid, m_grid_PreviewMouseLeftButtonDown);
        }

        /// <summary>
        /// ビヘイビアがUI要素から解除された時に呼び出されます。
        /// </summary>
        protected override void OnDetaching()
        {
            base.OnDetaching();

            // Uses the stored m_grid, the same element the handler was added to on attach.
            RemoveMouseButtonHandler(m_grid, m_grid_PreviewMouseLeftButtonDown);
        }

        /// <summary>
        /// ビジュアル要素にマウスのクリックイベントを登録します。
        /// </summary>
        /// <param name="elm">ビジュアル要素</param>
        /// <param name="handler">クリックイベント</param>
        public static void AddMouseButtonHandler(UIElement elm, MouseButtonEventHandler handler)
        {
            if (null != elm)
            {
                elm.AddHandler(UIElement.PreviewMouseLeftButtonDownEvent, handler);
            }
        }

        /// <summary>
        /// ビジュアル要素からマウスのクリックイベントを登録解除します。
        /// </summary>
        /// <param name="elm">ビジュアル要素</param>
        /// <param name="handler">クリックイベント</param>
        public static void RemoveMouseButtonHandler(UIElement elm, MouseButtonEventHandler handler)
        {
            if (null != elm)
            {
                elm.RemoveHandler(UIElement.PreviewMouseLeftButtonDownEvent, handler);
            }
        }

        /// <summary>
        /// データグリッドでボタンが左クリックされた時に呼び出されます。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void m_grid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // OriginalSource is the innermost element under the pointer, usually a child inside
            // the cell, which is why the code walks up to the DataGridCell.
            DependencyObject obj = e.OriginalSource as DependencyObject;
            if (null == obj) return;

            KsTree tree = new KsTree(obj);
            // Null when the press is outside any cell, for example on a column header, and then
            // nothing happens.
            DataGridCell cell = tree.FindParentVisualObject<DataGridCell>();

            // Cells already editing or read-only are left alone, and the press goes on to the grid
            // unchanged.
            if (null != cell && false == cell.IsEditing && false == cell.IsReadOnly)
            {
                if (false == cell.IsFocused)
                {
                    // Focus is given to the pressed cell before the grid processes the press.
                    cell.Focus();
                }

                // Under Cell or CellOrRowHeader selection the cell itself is selected; under
                // FullRow the selection is made on the containing row.
                if (m_grid.SelectionUnit != DataGridSelectionUnit.FullRow)
                {
                    if (false == cell.IsSelected)
                    {
                        cell.IsSelected = true;
                    }
                }
                else
                {
                    // Restarts the search at the cell found above, so the row lookup walks up from
                    // the cell rather than from the pressed element.
                    tree.RootObject = cell;

                    DataGridRow row = tree.FindParentVisualObject<DataGridRow>();
                    if (null != row)
                    {
                        if (false == row.IsSelected)
                        {
                            row.IsSelected = true;
                        }
                    }
                }
            }
        }

        #endregion

    }
}
