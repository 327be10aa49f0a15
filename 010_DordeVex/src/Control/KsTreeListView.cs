/*
 * A TreeView and a TreeViewItem that make each generated item container a KsTreeListViewItem, so
 * every nested level uses the same item type. Level gives an item's depth by walking up its parent
 * containers, and the result is cached.
 */
using System.Windows;
using System.Windows.Controls;

namespace DordeVex.Control
{
    public class KsTreeListView : TreeView
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new KsTreeListViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return (item is KsTreeListViewItem);
        }
    }

    public class KsTreeListViewItem : TreeViewItem
    {
        /// <summary>
        /// -1 marks the depth as not yet computed. After the first read, the value is kept.
        /// </summary>
        private int m_nLevel = -1;
        public int Level
        {
            get
            {
                if (m_nLevel == -1)
                {
                    KsTreeListViewItem parent = ItemsControlFromItemContainer(this) as KsTreeListViewItem;

                    // A top-level item's owner is the KsTreeListView, not an item, so it gets 0; a
                    // child of that item gets 1, and so on down.
                    m_nLevel = (parent != null) ? parent.Level + 1 : 0;
                }
                return m_nLevel;
            }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new KsTreeListViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return (item is KsTreeListViewItem);
        }
    }
}
