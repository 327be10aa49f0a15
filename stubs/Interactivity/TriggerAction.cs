// Stand-in for System.Windows.Interactivity's TriggerAction and TriggerAction<T>: an action is attached to the
// element of its trigger and runs Invoke each time the trigger fires.
using System;

namespace System.Windows.Interactivity
{
	/// <summary>Base of TriggerAction&lt;T&gt;.</summary>
	public abstract class TriggerAction : Freezable, IAttachedObject
	{
		private readonly Type m_typeAssociated;
		private DependencyObject m_objAssociated;

		internal TriggerAction(Type typeAssociated)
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
				throw new InvalidOperationException("The action is already attached to another element.");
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

		/// <summary>Called by the trigger; an action that is not attached does nothing.</summary>
		internal void CallInvoke(object parameter)
		{
			if (m_objAssociated != null)
			{
				Invoke(parameter);
			}
		}

		protected abstract void Invoke(object parameter);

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

		protected override bool FreezeCore(bool isChecking)
		{
			return false;
		}
	}

	/// <summary>An action for elements of type T.</summary>
	public abstract class TriggerAction<T> : TriggerAction where T : DependencyObject
	{
		protected TriggerAction()
			: base(typeof(T))
		{
		}

		protected new T AssociatedObject
		{
			get { return (T)base.AssociatedObject; }
		}
	}
}
