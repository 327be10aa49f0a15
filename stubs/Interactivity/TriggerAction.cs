// Stand-in for System.Windows.Interactivity's TriggerAction and TriggerAction<T>: an action is attached to the
// element of its trigger and runs Invoke each time the trigger fires.
using System;

namespace System.Windows.Interactivity
{
	/// <summary>Base of TriggerAction&lt;T&gt;.</summary>
	public abstract class TriggerAction : AttachableObject
	{
		internal TriggerAction(Type typeAssociated)
			: base(typeAssociated)
		{
		}

		/// <summary>Called by the trigger; an action that is not attached does nothing.</summary>
		internal void CallInvoke(object parameter)
		{
			if (AssociatedObject != null)
			{
				Invoke(parameter);
			}
		}

		protected abstract void Invoke(object parameter);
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
