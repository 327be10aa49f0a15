/*
 * Column entry holding a name, a width and an order value; KsLstColumn sorts these entries by
 * Order, and KsInfMngColumn stores and clones them.
 */
using System;
using System.Linq;

namespace KsCore.Model
{
	[Serializable]
	public class KsInfColumn : KsInfName
	{
		#region プロパティ
		/// <summary>
		/// Width and Order are plain fields with no change notification, unlike Name.
		/// </summary>
		private double m_rWidth;
		public double Width
		{
			get
			{
				return m_rWidth;
			}
			set
			{
				this.m_rWidth = value;
			}
		}
		#endregion

		#region プロパティ
		private int m_nOrder;
		public int Order
		{
			get
			{
				return this.m_nOrder;
			}
			set
			{
				this.m_nOrder = value;
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// Copies Name, Width and Order into a new instance.
		/// </summary>
		public KsInfColumn Clone()
		{
			return new KsInfColumn()
			{
				Name = this.Name,
				Width = this.Width,
				Order = this.Order,
			};
		}
		#endregion

	}
}
