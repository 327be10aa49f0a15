/*
 * Observable list of named items with a private lookup by name.
 */
using System.Linq;
using System.Collections.ObjectModel;

namespace KsCore.Model
{
	public class KsLstName : ObservableCollection<KsInfName>
	{
		#region メソッド
		private KsInfName First(string strName)
		{
			// The lambda matches Enumerable.First's predicate overload, so this returns the first
			// item with the given name and throws InvalidOperationException when there is none.
			return this.First((inf) =>
			{
				bool b = false;
				if (inf.Name == strName)
				{
					b = true;
				}
				return b;
			});
		}
		#endregion

	}
}
