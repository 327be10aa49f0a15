// Stand-in for DevComponents.WPF.Controls' AdvGrid, AdvGridRow, AdvGridCell, ItemsCollection, AdvGridSelectionUnit,
// VirtualizingMode and ItemsChangedRoutedEventArgs: only the members 010_DordeVex calls.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace DevComponents.WPF.Controls
{
	/// <summary>What one click selects in an AdvGrid.</summary>
	public enum AdvGridSelectionUnit
	{
		Cell,
		FullRow
	}

	/// <summary>How an AdvGrid makes its rows; None makes all of them.</summary>
	public enum VirtualizingMode
	{
		None,
		Virtualizing
	}

	/// <summary>The data of AdvGrid.ItemsChanged.</summary>
	public class ItemsChangedRoutedEventArgs : RoutedEventArgs
	{
		public ItemsChangedRoutedEventArgs(RoutedEvent routedEvent, object source)
			: base(routedEvent, source)
		{
		}
	}

	/// <summary>The items of an AdvGrid as a view with a current item.</summary>
	public class ItemsCollection : CollectionView
	{
		public ItemsCollection(IEnumerable collection)
			: base(collection)
		{
		}
	}

	/// <summary>
	/// A grid whose rows are the items of ItemsSource, each shown in an AdvGridRow. Giving it new items makes a
	/// new Items view and raises ItemsChanged.
	/// </summary>
	public class AdvGrid : Selector
	{
		public static readonly RoutedEvent ItemsChangedEvent = EventManager.RegisterRoutedEvent(
			"ItemsChanged", RoutingStrategy.Bubble, typeof(EventHandler<ItemsChangedRoutedEventArgs>), typeof(AdvGrid));

		public static readonly DependencyProperty SelectionUnitProperty = DependencyProperty.Register(
			"SelectionUnit", typeof(AdvGridSelectionUnit), typeof(AdvGrid), new FrameworkPropertyMetadata(AdvGridSelectionUnit.FullRow));

		public static readonly DependencyProperty VirtualizingModeProperty = DependencyProperty.Register(
			"VirtualizingMode", typeof(VirtualizingMode), typeof(AdvGrid), new FrameworkPropertyMetadata(VirtualizingMode.None));

		private ItemsCollection m_items;

		public event EventHandler<ItemsChangedRoutedEventArgs> ItemsChanged
		{
			add { AddHandler(ItemsChangedEvent, value); }
			remove { RemoveHandler(ItemsChangedEvent, value); }
		}

		public AdvGridSelectionUnit SelectionUnit
		{
			get { return (AdvGridSelectionUnit)GetValue(SelectionUnitProperty); }
			set { SetValue(SelectionUnitProperty, value); }
		}

		public VirtualizingMode VirtualizingMode
		{
			get { return (VirtualizingMode)GetValue(VirtualizingModeProperty); }
			set { SetValue(VirtualizingModeProperty, value); }
		}

		/// <summary>The items as a view; null while there is no ItemsSource.</summary>
		public new ItemsCollection Items
		{
			get { return m_items; }
		}

		/// <summary>Scrolls the row of the item into view.</summary>
		public void BringIntoView(object item)
		{
			FrameworkElement row = ItemContainerGenerator.ContainerFromItem(item) as FrameworkElement;
			if (row != null)
			{
				row.BringIntoView();
			}
		}

		protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
		{
			base.OnItemsSourceChanged(oldValue, newValue);
			m_items = (newValue != null) ? new ItemsCollection(newValue) : null;
			RaiseEvent(new ItemsChangedRoutedEventArgs(ItemsChangedEvent, this));
		}

		protected override DependencyObject GetContainerForItemOverride()
		{
			return new AdvGridRow();
		}

		protected override bool IsItemItsOwnContainerOverride(object item)
		{
			return item is AdvGridRow;
		}
	}

	/// <summary>A row of an AdvGrid; selecting it selects its item in the grid.</summary>
	public class AdvGridRow : ContentControl
	{
		public static readonly DependencyProperty IsSelectedProperty = Selector.IsSelectedProperty.AddOwner(
			typeof(AdvGridRow), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, onIsSelectedChanged));

		public bool IsSelected
		{
			get { return (bool)GetValue(IsSelectedProperty); }
			set { SetValue(IsSelectedProperty, value); }
		}

		private static void onIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// The owning Selector listens to these events and updates its SelectedItem.
			AdvGridRow row = (AdvGridRow)d;
			row.RaiseEvent(new RoutedEventArgs((bool)e.NewValue ? Selector.SelectedEvent : Selector.UnselectedEvent, row));
		}
	}

	/// <summary>A cell of an AdvGrid row, which can be selected and edited.</summary>
	public class AdvGridCell : ContentControl
	{
		public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
			"IsSelected", typeof(bool), typeof(AdvGridCell), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly DependencyProperty IsEditingProperty = DependencyProperty.Register(
			"IsEditing", typeof(bool), typeof(AdvGridCell), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public bool IsSelected
		{
			get { return (bool)GetValue(IsSelectedProperty); }
			set { SetValue(IsSelectedProperty, value); }
		}

		public bool IsEditing
		{
			get { return (bool)GetValue(IsEditingProperty); }
			set { SetValue(IsEditingProperty, value); }
		}
	}
}
