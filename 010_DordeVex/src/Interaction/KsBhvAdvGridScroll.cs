/*
 * Keeps an AdvGrid's scroll position and selection tied to the current item of its Items view.
 * Each time the grid's items change, the behavior drops its CurrentChanged handler from the
 * previous view and hooks the new one. From then on, each current-item move scrolls that item into
 * view and selects it. When the grid is not virtualizing, the new view is also moved to its first
 * item.
 */
using System.Windows;
using System.Windows.Interactivity;
using DevComponents.WPF.Controls;

namespace DordeVex.Interaction
{
    /// <summary>
    /// AdvGrid에 데이터 바인딩된 데이터가 변경될때 스크롤을 새로감신한다.
    /// </summary>
    public class KsBhvAdvGridScroll : Behavior<AdvGrid>
    {
        #region Member Variables
        private AdvGrid m_grid;
        /// <summary>
        /// The items view last hooked, kept so that its handler can be removed once Items is
        /// replaced.
        /// </summary>
        private ItemsCollection m_cv;
        #endregion
        //=============================================================================================================
        #region Protected Method
        protected override void OnAttached()
        {
            base.OnAttached();

            m_grid = this.AssociatedObject;
            m_grid.ItemsChanged += m_grid_ItemsChanged;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            m_grid.ItemsChanged -= m_grid_ItemsChanged;
        }
        #endregion
        //=============================================================================================================
        #region Private Method
        private void m_grid_ItemsChanged(object sender, ItemsChangedRoutedEventArgs e)
        {
            // 데이터가 변경될때 UI의 첫번째 아이템으로 스크롤 
            // 가상모드에는 필요없음(첫번째 앞에 None이 있기 때문에)
            if (m_cv != null)
            {
                if (m_grid.VirtualizingMode == VirtualizingMode.None)
                {
                    // The old view is stepped to its first item and then one before it, so its
                    // current position ends before the first item before it is dropped.
                    m_cv.MoveCurrentToFirst();
                    m_cv.MoveCurrentToPrevious();
                }
                m_cv.CurrentChanged -= m_cv_CurrentChanged;
            }

            // The grid's Items is read afresh here, because the event means the collection behind
            // it may have changed.
            m_cv = m_grid.Items;
            if (m_cv != null)
            {
                // The handler is hooked before MoveCurrentToFirst, so that move already scrolls to
                // and selects the first row.
                m_cv.CurrentChanged += m_cv_CurrentChanged;
                if (m_grid.VirtualizingMode == VirtualizingMode.None)
                    m_cv.MoveCurrentToFirst();
            }
        }

        private void m_cv_CurrentChanged(object sender, System.EventArgs e)
        {
            // 현재아이템이 변경될때 UI의 현재 아이템(SelectedItem)을 변경한다.
            if (m_grid.Items.CurrentItem != null)
            {
                // The grid scrolls to the item before selecting it. Both steps read the current
                // item from the grid's Items rather than from the sender.
                m_grid.BringIntoView(m_grid.Items.CurrentItem);
                m_grid.SelectedItem = m_grid.Items.CurrentItem;
            }
        }
        #endregion
    }
}
