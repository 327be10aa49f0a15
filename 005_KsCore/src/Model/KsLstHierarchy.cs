/*
 * Child list of a KsInfHierarchy node. Its Find asks each child in turn to search its own subtree,
 * which gives the depth-first search it shares with KsInfHierarchy.Find. The class re-lists
 * INotifyPropertyChanged with its own PropertyChanged event. Three RaisePropertyChanged overloads
 * feed that event: one by name, one for several names, and one taking a property expression.
 */
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;

namespace KsCore.Model
{
	public class KsLstHierarchy<T> : ObservableCollection<KsInfHierarchy<T>>, INotifyPropertyChanged
	{
		#region メソッド
		/// <summary>
		/// Returns null on an empty list, where Enumerable.First would throw.
		/// </summary>
		public KsInfHierarchy<T> First()
		{
			KsInfHierarchy<T> work = null;

			if( this.Count > 0 )
			{
				work = Enumerable.First(this);
			}
			return work;
		}

		public KsInfHierarchy<T> Find(Predicate<KsInfHierarchy<T>> match)
		{
			KsInfHierarchy<T> work = null;

			for (int nLoop = 0; nLoop < Count; nLoop++)
			{
				// Stops at the first child whose subtree contains a match, so earlier children
				// win.
				work = this[nLoop].Find(match);
				if (work != null)
				{
					break;
				}
			}

			return work;
		}

		#endregion

		#region メソッド(INotifyPropertyChanged)
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void RaisePropertyChanged(string propertyName)
		{
			// The handler is copied to a local so that one removed on another thread between the
			// check and the call does not cause a call through null.
			PropertyChangedEventHandler handlerTemp = PropertyChanged;
			if (handlerTemp != null)
			{
				handlerTemp(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		protected void RaisePropertyChanged(params string[] propertyNames)
		{
			if (propertyNames == null)
			{
				throw new ArgumentNullException("propertyNames");
			}

			foreach (string propertyName in propertyNames)
			{
				this.RaisePropertyChanged(propertyName);
			}
		}

		protected void RaisePropertyChanged<Type>(Expression<Func<Type>> propertyExpression)
		{
			// Prism's PropertySupport reads the property name from the expression, so () =>
			// this.Count gives "Count".
			string propertyName = PropertySupport.ExtractPropertyName(propertyExpression);
			this.RaisePropertyChanged(propertyName);
		}

		#endregion

	}
}
