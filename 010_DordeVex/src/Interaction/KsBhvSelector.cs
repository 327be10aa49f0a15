/*
 * A behavior that links the selection of a Selector or DataGrid to a DataRow property, for
 * controls whose items are DataRowView wrappers. Setting SelectedDataRow searches the control's
 * items for the view that wraps that row and selects it, or clears the selection if no view
 * matches. A selection change in the control writes the selected view's row back to
 * SelectedDataRow. A DataGrid is also a Selector, so for a grid both fields refer to the same
 * object and each step runs once for each field.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Data;
using System.Windows.Interactivity;

namespace DordeVex.Interaction
{
    /// <summary>
    /// 行の選択を制御するビヘイビアクラスです。
    /// </summary>
    public class KsBhvSelector : Behavior<System.Windows.Controls.Control>
    {

        #region PublicField

        /// <summary>
        /// 依存関係プロパティ
        /// </summary>
        public static readonly DependencyProperty SelectedDataRowProperty = DependencyProperty.Register( "SelectedDataRow", typeof( DataRow ), typeof( KsBhvSelector ), new PropertyMetadata( null, onSelectedDataRowPropertyChanged ) );

        #endregion

        #region PrivateField

        /// <summary>
        /// 選択要素
        /// </summary>
        private Selector m_selector;

        /// <summary>
        /// グリッド要素
        /// </summary>
        private DataGrid m_grid;

        #endregion

        #region PublicConstructor

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        public KsBhvSelector()
        {
            // nothing
        }

        #endregion

        #region PublicProperty

        /// <summary>
        /// 選択中のデータ行を取得・設定します。
        /// </summary>
        public DataRow SelectedDataRow
        {
            get { return (DataRow)GetValue( SelectedDataRowProperty ); }
            set { SetValue( SelectedDataRowProperty, value ); }
        }

        #endregion

        #region PublicMethod

        /// <summary>
        /// ビヘイビアがUI要素に設定された時に呼び出されます。
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();

            // On a control that is neither a Selector nor a DataGrid, both fields are null and the
            // behavior does nothing.
            m_selector = AssociatedObject as Selector;
            m_grid = AssociatedObject as DataGrid;

            if (null != m_selector)
            {
                m_selector.SelectionChanged += m_selector_SelectionChanged;
            }

            if (null != m_grid)
            {
                // For a DataGrid this is a second subscription on the object m_selector already
                // holds; both handlers write the same row, and setting an equal value again raises
                // no change callback.
                m_grid.SelectionChanged += m_grid_SelectionChanged;
            }
        }

        /// <summary>
        /// ビヘイビアがUI要素から解除された時に呼び出されます。
        /// </summary>
        protected override void OnDetaching()
        {
            if (null != m_selector)
            {
                m_selector.SelectionChanged -= m_selector_SelectionChanged;
            }

            if (null != m_grid)
            {
                m_grid.SelectionChanged -= m_grid_SelectionChanged;
            }

            base.OnDetaching();
        }

        /// <summary>
        /// プロパティの値が変更された時に呼び出されます。
        /// </summary>
        /// <param name="d">プロパティの値が変更されたオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private static void onSelectedDataRowPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var bhv = d as KsBhvSelector;
            if (null != bhv)
            {
                bhv.onSelectedDataRowPropertyChanged(e);
            }
        }

        /// <summary>
        /// プロパティの値が変更された時に呼び出されます。
        /// </summary>
        /// <param name="e">イベントデータ</param>
        private void onSelectedDataRowPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            DataRowView view = null;
            ItemCollection items = null;

            if (null != m_selector)
            {
                items = m_selector.Items;
            }

            // For a DataGrid this assigns the same ItemCollection as the Selector branch.
            if (null != m_grid)
            {
                items = m_grid.Items;
            }

            // If the control is neither a Selector nor a DataGrid, items stays null and nothing is
            // selected.
            if (null == items) return;
            // Linear search: with views over rows r1, r2, r3 and SelectedDataRow set to r2, the
            // loop stops at the second view. Items that are not DataRowView are skipped.
            foreach (var itm in items)
            {
                DataRowView t = itm as DataRowView;
                if (null == t) continue;
                // DataRow does not overload equality, so this compares by reference: a different
                // DataRow object with the same values does not match.
                if (t.Row != SelectedDataRow) continue;
                view = t;
                break;
            }

            if (null != m_selector)
            {
                // If nothing matched, including when SelectedDataRow is null, view is null and the
                // selection is cleared. The resulting SelectionChanged handler leaves
                // SelectedDataRow unchanged.
                m_selector.SelectedItem = view;
            }

            if (null != m_grid)
            {
                m_grid.SelectedItem = view;
            }
        }

        #endregion

        #region PrivateMethod

        /// <summary>
        /// プロパティの値が変更された時に呼び出されます。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void m_selector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection, or an item that is not a DataRowView, leaves SelectedDataRow as
            // it was rather than setting it to null.
            DataRowView view = m_selector.SelectedItem as DataRowView;
            if (null != view)
            {
                SelectedDataRow = view.Row;
            }
        }

        /// <summary>
        /// プロパティの値が変更された時に呼び出されます。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void m_grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same rule as the Selector handler; for a DataGrid both handlers run on each
            // selection change.
            DataRowView view = m_grid.SelectedItem as DataRowView;
            if (null != view)
            {
                SelectedDataRow = view.Row;
            }
        }

        #endregion

    }
}
