/*
 * Observable list of column entries with deep copy, ordering by Order, and lookup by name or by
 * predicate. Sort(bool) stores the direction in m_bOrder and then sorts with Compare, which reads
 * it, so Compare relies on that call having set the field first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace KsCore.Model
{
	[Serializable]
	public class KsLstColumn : ObservableCollection<KsInfColumn>
	{
		#region メソッド変数
		/// <summary>
		/// True sorts by ascending Order and false by descending Order; the default is false.
		/// </summary>
		private bool m_bOrder;

		#endregion
		
		#region メソッド
		public KsLstColumn Clone()
		{
			KsLstColumn lst = new KsLstColumn();
			foreach (KsInfColumn infColumn in this)
			{
				lst.Add(infColumn.Clone());
			}
			return lst;
		}

		public void Sort(bool bOrder)
		{
			this.m_bOrder = bOrder;
			this.Sort(this.Compare);
		}

		/// <summary>
		/// Items are copied out, sorted, and then the list is cleared and refilled, so observers
		/// see a reset followed by one add per item. List.Sort is not stable, so entries with equal
		/// Order may swap places.
		/// </summary>
		public void Sort( Comparison<KsInfColumn> comparison )
		{
			List<KsInfColumn> lst = new List<KsInfColumn>();

			foreach (KsInfColumn infColumn in this)
			{
				lst.Add(infColumn);
			}

			lst.Sort(comparison);

			this.Clear();
			foreach (KsInfColumn infColumn in lst)
			{
				this.Add(infColumn);
			}
		}

		/// <summary>
		/// Returns the first column whose name is equal to strName, or null when there is none.
		/// </summary>
		public KsInfColumn Find(string strName)
		{
			return this.Find(inf =>
			{
				bool b = false;
				if( inf.Name == strName )
				{
					b = true;
				}
				return b;
			});
		}

		public int FindIndex(Predicate<KsInfColumn> match)
		{
			int work = -1;

			for (int nLoop = 0; nLoop < this.Count; nLoop++)
			{
				if (match(this[nLoop]))
				{
					work = nLoop;
					break;
				}
			}

			return work;
		}

		public KsInfColumn Find(Predicate<KsInfColumn> match)
		{
			KsInfColumn work = null;

			for (int nLoop = 0; nLoop < this.Count; nLoop++)
			{
				if (match(this[nLoop]))
				{
					work = this[nLoop];
					break;
				}
			}

			return work;
		}

		#endregion

		#region 小メソッド
		/// <summary>
		/// Orders 1 and 3 give -1; with m_bOrder false the sign flips to 1, so the entry with Order
		/// 3 comes first.
		/// </summary>
		private int Compare(KsInfColumn x, KsInfColumn y)
		{
			int nRet = 0;

			if (x.Order > y.Order)
			{
				nRet = 1;
			}
			else if (x.Order < y.Order)
			{
				nRet = -1;
			}

			if( !this.m_bOrder )
			{
				nRet *= -1;
			}

			return nRet;

		}
		#endregion


	}
}
