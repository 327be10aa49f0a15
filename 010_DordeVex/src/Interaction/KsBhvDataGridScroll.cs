/*
 * A behavior that keeps a DataGrid in step with its collection's current item. Whenever the
 * current item of the Items collection changes, the grid scrolls that item into view and selects
 * it. The handler is hooked on the grid's ItemCollection when the behavior is attached and
 * unhooked when it is detached.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace DordeVex.Interaction
{
    /// <summary>
    /// データグリッドのカレント位置にスクロールするビヘイビアクラスです。
    /// </summary>
    public class KsBhvDataGridScroll : Behavior<DataGrid>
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

            var cv = m_grid.Items;
            if (null != cv)
            {
                cv.CurrentChanged += cv_CurrentChanged;
            }
        }

        /// <summary>
        /// ビヘイビアがUI要素から解除された時に呼び出されます。
        /// </summary>
        protected override void OnDetaching()
        {
            base.OnDetaching();

            var cv = m_grid.Items;
            if (null != cv)
            {
                cv.CurrentChanged -= cv_CurrentChanged;
            }
        }

        /// <summary>
        /// 現在アイテムが変更された時に呼び出されます。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void cv_CurrentChanged(object sender, EventArgs e)
        {
            // When the current position moves before the first item or past the last one,
            // CurrentItem is null, and the scroll position and selection stay as they were.
            if (null != m_grid.Items.CurrentItem)
            {
                m_grid.ScrollIntoView(m_grid.Items.CurrentItem);
                // The selection follows the current item, so moving currency in code also moves
                // the highlighted row.
                m_grid.SelectedItem = m_grid.Items.CurrentItem;
            }
        }

        #endregion

    }
}
