/*
 * Base class giving models a Name that raises PropertyChanged through Prism's NotificationObject
 * on every set, even when the value is unchanged.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace KsCore.Model
{
	public class KsInfName : NotificationObject
	{
		#region プロパティ
		private string m_strName;
		public string Name
		{
			get
			{
				return m_strName;
			}
			set
			{
				this.m_strName = value;
				this.RaisePropertyChanged(() => this.Name);
			}
		}
		#endregion
	}
}
