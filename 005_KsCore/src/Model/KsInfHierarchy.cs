/*
 * Tree node holding a T payload and a list of child nodes. Find here and KsLstHierarchy.Find call
 * each other to search the tree depth first, testing a node before its children.
 */
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Linq.Expressions;

namespace KsCore.Model
{
	public class KsInfHierarchy<T> : KsInfName
	{
		#region プロパティ
		private T m_content;
		public T Content
		{
			get
			{
				return m_content;
			}
			set
			{
				this.m_content = value;
				this.RaisePropertyChanged(() => this.Content);
			}
		}
		#endregion

		#region プロパティ
		private KsLstHierarchy<T> m_lstHierarchy;
		public KsLstHierarchy<T> HierarchyList
		{
			get
			{
				// The child list is created on first read, so a Find on a leaf leaves an empty
				// list behind.
				if (m_lstHierarchy == null)
				{
					m_lstHierarchy = new KsLstHierarchy<T>();
				}
				return m_lstHierarchy;
			}
		}

		#endregion

		#region メソッド
		public KsInfHierarchy<T> Find(Predicate<KsInfHierarchy<T>> match)
		{
			KsInfHierarchy<T> work = null;

			// The node is tested before any child, so the first match in pre-order wins; null
			// comes back when nothing matches.
			if (match(this))
			{
				work = this;
			}
			else
			{
				work = this.HierarchyList.Find(match);
			}

			return work;
		}

		#endregion

	}
}
