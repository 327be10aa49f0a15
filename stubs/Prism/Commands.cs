// Stand-in for Prism 4's Microsoft.Practices.Prism.Commands: only the members this code base calls.
using System;
using System.Windows.Input;

namespace Microsoft.Practices.Prism.Commands
{
	public class DelegateCommand<T> : ICommand
	{
		private readonly Action<T> m_execute;
		private readonly Func<T, bool> m_canExecute;

		public DelegateCommand(Action<T> executeMethod) : this(executeMethod, null) { }

		public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
		{
			m_execute = executeMethod ?? throw new ArgumentNullException("executeMethod");
			m_canExecute = canExecuteMethod;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(T parameter)
		{
			return m_canExecute == null || m_canExecute(parameter);
		}

		public void Execute(T parameter)
		{
			m_execute(parameter);
		}

		public void RaiseCanExecuteChanged()
		{
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}

		bool ICommand.CanExecute(object parameter)
		{
			return CanExecute(parameter == null ? default(T) : (T)parameter);
		}

		void ICommand.Execute(object parameter)
		{
			Execute(parameter == null ? default(T) : (T)parameter);
		}
	}

	public class DelegateCommand : DelegateCommand<object>
	{
		public DelegateCommand(Action executeMethod) : this(executeMethod, null) { }

		public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
			: base(o => executeMethod(), canExecuteMethod == null ? null : o => canExecuteMethod())
		{
			if (executeMethod == null)
			{
				throw new ArgumentNullException("executeMethod");
			}
		}
	}
}
