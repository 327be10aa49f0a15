// Stand-in for System.Windows.Interactivity's Behavior and Behavior<T>, and the base they share with trigger actions
// and triggers: each attaches to one element, which it sees as AssociatedObject between OnAttached and OnDetaching.
using System;

namespace System.Windows.Interactivity
{
	/// <summary>Something that Interaction attaches to an element and detaches from it.</summary>
	internal interface IAttachedObject
	{
		void Attach(DependencyObject obj);
		void Detach();
	}

	/// <summary>
	/// Base of behaviors, trigger actions and triggers: attached to one element, which it sees as
	/// AssociatedObject between OnAttached and OnDetaching. It is a Freezable held in a collection that is a
	/// property value of its element, so bindings on it find the element's DataContext.
	/// </summary>
	public abstract class AttachableObject : Freezable, IAttachedObject
	{
		private readonly Type m_typeAssociated;
		private DependencyObject m_objAssociated;

		internal AttachableObject(Type typeAssociated)
		{
			m_typeAssociated = typeAssociated;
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
				throw new InvalidOperationException(GetType().Name + " is already attached to another element.");
			}
			if (obj != null && !m_typeAssociated.IsInstanceOfType(obj))
			{
				throw new InvalidOperationException(GetType().Name + " cannot be attached to " + obj.GetType().Name + ".");
			}
			m_objAssociated = obj;
			OnAttached();
		}

		public void Detach()
		{
			OnDetaching();
			m_objAssociated = null;
		}

		protected virtual void OnAttached()
		{
		}

		protected virtual void OnDetaching()
		{
		}

		protected override Freezable CreateInstanceCore()
		{
			return (Freezable)Activator.CreateInstance(GetType());
		}

		// Never frozen, so that one inside a template is not shared between template instances.
		protected override bool FreezeCore(bool isChecking)
		{
			return false;
		}
	}

	/// <summary>Base of Behavior&lt;T&gt;.</summary>
	public abstract class Behavior : AttachableObject
	{
		internal Behavior(Type typeAssociated)
			: base(typeAssociated)
		{
		}
	}

	/// <summary>A behavior for elements of type T.</summary>
	public abstract class Behavior<T> : Behavior where T : DependencyObject
	{
		protected Behavior()
			: base(typeof(T))
		{
		}

		protected new T AssociatedObject
		{
			get { return (T)base.AssociatedObject; }
		}
	}
}
