/*
 * Observable list of column sets keyed by Name: Add keeps names unique, and Find looks up a set by
 * name.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace KsCore.Model
{
	public class KsLstMngColumn : ObservableCollection<KsInfMngColumn>
	{
		#region コンストラクタ
		public KsLstMngColumn() {}
		#endregion

		#region メソッド
		/// <summary>
		/// This Add hides the base Add, so calls made through a Collection or interface reference
		/// skip these rules. Blank names are ignored, and a same-named set is removed so that the
		/// new one takes its place at the end.
		/// </summary>
		public void Add(KsInfMngColumn infMngColumn)
		{
			if (string.IsNullOrWhiteSpace(infMngColumn.Name))
			{
				return;
			}

			foreach (KsInfMngColumn inf in this)
			{
				if (inf.Name == infMngColumn.Name)
				{
					this.Remove(inf);
					break;
				}
			}
			base.Add(infMngColumn);
		}

		/// <summary>
		/// Uses an exact, case-sensitive name match and returns null when no set matches.
		/// </summary>
		public KsInfMngColumn Find(string strName)
		{
			KsInfMngColumn infRet = null;
			foreach (KsInfMngColumn inf in this)
			{
				if (inf.Name == strName)
				{
					infRet = inf;
					break;
				}
			}
			return infRet;
		}

		#endregion
	}
}
