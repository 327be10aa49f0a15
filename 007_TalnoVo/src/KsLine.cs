/*
 * Wraps a native 2D segment kept in a 32-byte block from KsPI.@new, which KsPI.LineCreate fills
 * from native points, from four coordinates, from two KsPoint wrappers or from nothing. Length,
 * distance, on-line and intersection queries all pass that pointer to KsPI. StartPoint, EndPoint
 * and GetIntersectPoint return new KsPoint objects holding copies, so changing them leaves the
 * line as it was. Disposal runs LineDestroy before delete on the block.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;


namespace TalnoVo
{
	public class KsLine : IDisposable
	{
		private unsafe KsnLine *m_pline;
		~KsLine()
		{
			Dispose(false);
		}
		public unsafe KsLine(KsnPoint *ptStart, KsnPoint *ptEnd)
		{
			KsnLine *_m_pline = (KsnLine *)KsPI.@new(32);
			// handle becomes true on both branches, so the finally frees the raw block only when
			// LineCreate throws; a null allocation leaves m_pline null.
			bool handle = false;
			try
			{
				if (_m_pline != null)
				{
					m_pline = KsPI.LineCreate(_m_pline, ptStart, ptEnd);
					handle = true;
				}
				else
					m_pline = null;
				handle = true;
			}
			finally
			{
				if (!handle)
				{
					KsPI.delete(_m_pline);
				}
			}
		}
		public unsafe KsLine(double rXStart, double rYStart, double rXEnd, double rYEnd)
		{
			KsnLine *_m_pline = (KsnLine *)KsPI.@new(32);
			bool handle = false;
			try
			{
				if (_m_pline != null)
				{
					m_pline = KsPI.LineCreate(_m_pline, rXStart, rYStart, rXEnd, rYEnd);
					handle = true;
				}
				else
					m_pline = null;
				handle = true;
			}
			finally
			{
				if (!handle)
				{
					KsPI.delete(_m_pline);
				}
			}
		}
		public unsafe KsLine(KsPoint rptStart, KsPoint rptEnd)
		{
			KsnLine *_m_pline = (KsnLine *)KsPI.@new(32);
			bool handle = false;
			try
			{
				if (_m_pline != null)
				{
					// GetPoint passes each wrapper's own native pointer, so both points must still
					// be undisposed here.
					m_pline = KsPI.LineCreate(_m_pline, rptStart.GetPoint(), rptEnd.GetPoint());
					handle = true;
				}
				else
					m_pline = null;
				handle = true;
			}
			finally
			{
				if (!handle)
				{
					KsPI.delete(_m_pline);
				}
			}
		}
		public unsafe KsLine()
		{
			KsnLine *_m_pline = (KsnLine *)KsPI.@new(32);
			bool handle = false;
			try
			{
				if (_m_pline != null)
				{
					m_pline = KsPI.LineCreate(_m_pline);
					handle = true;
				}
				else
					m_pline = null;
				handle = true;
			}
			finally
			{
				if (!handle)
				{
					KsPI.delete(_m_pline);
				}
			}
		}
		unsafe void DestroyNative()
		{
			KsnLine *_m_pline = this.m_pline;
			if (_m_pline != null)
			{
				KsPI.LineDestroy(_m_pline);
				KsPI.delete(_m_pline);
			}
		}
		unsafe void FinalizeNative()
		{
			KsnLine *_m_pline = this.m_pline;
			if (_m_pline != null)
			{
				KsPI.LineDestroy(_m_pline);
				KsPI.delete(_m_pline);
			}
		}

		public unsafe KsPoint StartPoint
		{
			get
			{
				// The start point is read by casting the line pointer, so it lies at offset 0 of
				// the native block; the KsPoint constructor copies its X and Y.
				return new KsPoint((KsnPoint*)m_pline);
			}
		}

		public unsafe KsPoint EndPoint
		{
			get
			{
				return new KsPoint(&m_pline->EndPoint);
			}
		}

		public unsafe double Length
		{
			get
			{
				return KsPI.LineLength(m_pline);
			}
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(KsLine rlineThis, KsLine rline)
		{
			// Two null operands compare equal; otherwise this falls to object.Equals, which KsLine
			// does not override, so two distinct lines with the same ends are unequal.
			if (((object)rlineThis) == null)
			{
				return (((object)rline) == null);
			}

			return rlineThis.Equals(rline);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(KsLine rlineThis, KsLine rline)
		{
			if (((object)rlineThis) == null)
			{
				return !(((object)rline) == null);
			}

			return !rlineThis.Equals(rline);
		}

		public unsafe double GetDistance(KsPoint rpt)
		{
			return KsPI.LineDistance(m_pline, rpt.GetPoint());
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsOnline(KsPoint rpt)
		{
			return KsPI.LineIsOnline(m_pline, rpt.GetPoint());
		}
		/// <summary>
		/// Crossing point of the two segments, ends included within Eps, as a new point. Null where
		/// they do not cross or run parallel within Eps.
		/// </summary>
		public unsafe KsPoint GetIntersectPoint(KsLine rline)
		{
			KsnPoint ptInt;
			// ptInt lives on the stack; the KsPoint constructor copies it into its own block
			// before this frame ends.
			if (!KsPI.LineIntersectPoint(m_pline, rline.GetLine(), &ptInt))
				return null;
			return new KsPoint(&ptInt);
		}

		public unsafe KsnLine *GetLine()
		{
			return m_pline;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			unsafe
			{
				// Only the explicit path nulls m_pline, so a repeated Dispose() skips the release,
				// and SuppressFinalize stops the finalizer from running it again.
				if (disposing)
				{
					KsnLine *_m_pline = m_pline;
					if (_m_pline != null)
					{
						KsPI.LineDestroy(_m_pline);
						KsPI.delete(_m_pline);
						m_pline = null;
					}
				}
				else
				{
					FinalizeNative();
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
