/*
 * Makes a single left click select a cell or a row in an AdvGrid. The behavior registers a
 * PreviewMouseLeftButtonDown handler on the grid at attach and removes it at detach. The handler
 * climbs from the clicked visual to its AdvGridCell with KsTree. For a cell not in edit mode, it
 * focuses the cell and then selects either the cell or, under FullRow selection, the cell's row.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;
using DevComponents.WPF.Controls;

using DordeVex.Framework;

namespace DordeVex.Interaction
{
    /// <summary> AdvGrid に対して:セル選択の実装を行います </summary>
    public class KsBhvAdvGridEditClick : Behavior<AdvGrid>
    {
        #region [private]
        private AdvGrid m_grid;                 // ビヘイビア対象のグリッド
        #endregion

        #region [インスタンスメソッド]
        /// <summary>OnAttached イベント</summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            m_grid = this.AssociatedObject;
            // The tunnelling preview event reaches the grid before the clicked element's bubbling
            // handlers run.
            AddMouseButtonHandler(m_grid, m_grid_PreviewMouseLeftButtonDown);
        }

        /// <summary>OnDetaching イベント</summary>
        protected override void OnDetaching()
        {
            base.OnDetaching();
            // m_grid is the grid captured at attach, so removal targets the same element the
            // handler was added to.
            RemoveMouseButtonHandler(m_grid, m_grid_PreviewMouseLeftButtonDown);
        }

        /// <summary>
        /// AdvGrid の PreviewMouseLeftButtonDown イベントにセルの IsSelected を true にするイベントを登録する
        /// </summary>
        public static void AddMouseButtonHandler(UIElement elm, MouseButtonEventHandler handler)
        {
            // A null element is skipped without error.
            if (elm != null)
                elm.AddHandler(UIElement.PreviewMouseLeftButtonDownEvent, handler);
        }

        /// <summary>
        /// AdvGrid の PreviewMouseLeftButtonDown イベントから IsSelected を true にするイベントを削除する
        /// </summary>
        public static void RemoveMouseButtonHandler(UIElement elm, MouseButtonEventHandler handler)
        {
            if (elm != null)
                elm.RemoveHandler(UIElement.PreviewMouseLeftButtonDownEvent, handler);
        }

        /// <summary>Grid の PreviewMouseLeftButtonDown イベント。</summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void m_grid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The deepest element hit by the click; if it is not a DependencyObject, the click is
            // left untouched.
            DependencyObject doOriginal = e.OriginalSource as DependencyObject;
            if (doOriginal == null)
            {
                return;
            }
            KsTree tree = new KsTree(doOriginal);
            AdvGridCell cell = tree.FindParentVisualObject<AdvGridCell>();
            // 編集中でないセルのみ処理
            if (cell != null && !cell.IsEditing)
            {
                if (!cell.IsFocused)
                {
                    cell.Focus();
                }
                if (m_grid.SelectionUnit != AdvGridSelectionUnit.FullRow)
                {
                    if (!cell.IsSelected)
                    {
                        cell.IsSelected = true;
                    }
                }
                else
                {
                    // The same KsTree is reused by moving its root to the cell, so the row search
                    // starts from the cell rather than from the clicked element.
                    tree.RootObject = cell;
                    AdvGridRow row = tree.FindParentVisualObject<AdvGridRow>();
                    if (row != null && !row.IsSelected)
                    {
                        row.IsSelected = true;
                    }
                }
            }
        }
        #endregion
    }
}
