// Stand-in for Prism 4's Microsoft.Practices.Prism.ViewModel: only the members this code base calls.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;

namespace Microsoft.Practices.Prism.ViewModel
{
	/// <summary>Base for objects that notify property changes. It adds no public property.</summary>
	public abstract class NotificationObject : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void RaisePropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
		{
			RaisePropertyChanged(PropertySupport.ExtractPropertyName(propertyExpression));
		}
	}

	public static class PropertySupport
	{
		/// <summary>The name of the property that the expression reads, as in () => this.Name.</summary>
		public static string ExtractPropertyName<T>(Expression<Func<T>> propertyExpression)
		{
			if (propertyExpression == null)
			{
				throw new ArgumentNullException("propertyExpression");
			}
			MemberExpression memberExpression = propertyExpression.Body as MemberExpression;
			PropertyInfo property = memberExpression?.Member as PropertyInfo;
			if (property == null)
			{
				throw new ArgumentException("The expression is not a property access.", "propertyExpression");
			}
			return property.Name;
		}
	}
}
