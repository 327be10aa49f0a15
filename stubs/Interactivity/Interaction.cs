// Stand-in for System.Windows.Interactivity's Interaction and its collections: the attached properties
// Interaction.Behaviors and Interaction.Triggers, through which XAML attaches behaviors and triggers to an element.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace System.Windows.Interactivity
{
	/// <summary>
	/// The attached collections. XAML reads them through GetBehaviors/GetTriggers, which create them on first
	/// use; the properties are registered under other names so XAML cannot reach the (still empty) values directly.
	/// </summary>
	public static class Interaction
	{
		private static readonly DependencyProperty BehaviorListProperty = DependencyProperty.RegisterAttached(
			"BehaviorList", typeof(BehaviorCollection), typeof(Interaction), new FrameworkPropertyMetadata(null, onCollectionChanged));

		private static readonly DependencyProperty TriggerListProperty = DependencyProperty.RegisterAttached(
			"TriggerList", typeof(TriggerCollection), typeof(Interaction), new FrameworkPropertyMetadata(null, onCollectionChanged));

		public static BehaviorCollection GetBehaviors(DependencyObject obj)
		{
			BehaviorCollection behaviors = (BehaviorCollection)obj.GetValue(BehaviorListProperty);
			if (behaviors == null)
			{
				behaviors = new BehaviorCollection();
				obj.SetValue(BehaviorListProperty, behaviors);
			}
			return behaviors;
		}

		public static TriggerCollection GetTriggers(DependencyObject obj)
		{
			TriggerCollection triggers = (TriggerCollection)obj.GetValue(TriggerListProperty);
			if (triggers == null)
			{
				triggers = new TriggerCollection();
				obj.SetValue(TriggerListProperty, triggers);
			}
			return triggers;
		}

		private static void onCollectionChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			IAttachedObject oldCollection = e.OldValue as IAttachedObject;
			if (oldCollection != null)
			{
				oldCollection.Detach();
			}
			IAttachedObject newCollection = e.NewValue as IAttachedObject;
			if (newCollection != null)
			{
				newCollection.Attach(obj);
			}
		}
	}

	/// <summary>
	/// A collection that attaches its items to its own element: items present when it is attached, and items
	/// added later; removed items are detached.
	/// </summary>
	public abstract class AttachableCollection<T> : FreezableCollection<T>, IAttachedObject where T : DependencyObject
	{
		private readonly List<T> m_lstAttached = new List<T>();
		private DependencyObject m_objAssociated;

		internal AttachableCollection()
		{
			((INotifyCollectionChanged)this).CollectionChanged += onCollectionChanged;
		}

		protected DependencyObject AssociatedObject
		{
			get { return m_objAssociated; }
		}

		public void Attach(DependencyObject obj)
		{
			if (obj == m_objAssociated)
			{
				return;
			}
			if (m_objAssociated != null)
			{
				throw new InvalidOperationException("The collection is already attached to another element.");
			}
			m_objAssociated = obj;
			foreach (T item in this)
			{
				attachItem(item);
			}
		}

		public void Detach()
		{
			foreach (T item in m_lstAttached.ToArray())
			{
				detachItem(item);
			}
			m_objAssociated = null;
		}

		private void onCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (m_objAssociated == null)
			{
				return;
			}
			// Compared with what is attached, so Reset (which names no items) is handled as well.
			foreach (T item in m_lstAttached.ToArray())
			{
				if (!Contains(item))
				{
					detachItem(item);
				}
			}
			foreach (T item in this)
			{
				if (!m_lstAttached.Contains(item))
				{
					attachItem(item);
				}
			}
		}

		private void attachItem(T item)
		{
			((IAttachedObject)item).Attach(m_objAssociated);
			m_lstAttached.Add(item);
		}

		private void detachItem(T item)
		{
			((IAttachedObject)item).Detach();
			m_lstAttached.Remove(item);
		}

		protected override bool FreezeCore(bool isChecking)
		{
			return false;
		}
	}

	/// <summary>The value of Interaction.Behaviors.</summary>
	public sealed class BehaviorCollection : AttachableCollection<Behavior>
	{
		protected override Freezable CreateInstanceCore()
		{
			return new BehaviorCollection();
		}
	}

	/// <summary>The value of Interaction.Triggers.</summary>
	public sealed class TriggerCollection : AttachableCollection<TriggerBase>
	{
		protected override Freezable CreateInstanceCore()
		{
			return new TriggerCollection();
		}
	}

	/// <summary>The actions of a trigger.</summary>
	public sealed class TriggerActionCollection : AttachableCollection<TriggerAction>
	{
		protected override Freezable CreateInstanceCore()
		{
			return new TriggerActionCollection();
		}
	}
}
