/*
 * Wraps a native 3D segment in a 48-byte block from KsPI.@new, which KsPI.Line3dCreate builds from
 * native points, from six coordinates, from two KsPoint3d wrappers or from nothing. Length,
 * distance and on-line tests forward the pointer to KsPI. StartPoint and EndPoint return fresh
 * KsPoint3d copies of the ends, and disposal calls Line3dDestroy before releasing the block with
 * delete.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;


namespace TalnoVo
{
	public class KsLine3d : IDisposable
	{
		private unsafe KsnLine3d *m_pline;
		~KsLine3d()
		{
			Dispose(false);
		}
		public unsafe KsLine3d(KsnPoint3d *ptStart, KsnPoint3d *ptEnd)
		{
			KsnLine3d *_m_pline = (KsnLine3d *)KsPI.@new(48);
			// The flag is set whether or not the allocation succeeded, so the raw block is deleted
			// only when Line3dCreate throws.
			bool handle = false;
			try
			{
				if (_m_pline != null)
				{
					m_pline = KsPI.Line3dCreate(_m_pline, ptStart, ptEnd);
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
		public unsafe KsLine3d(double rXStart, double rYStart, double rZStart, double rXEnd, double rYEnd, double rZEnd)
		{
			KsnLine3d *_m_pline = (KsnLine3d *)KsPI.@new(48);
			bool handle = false;
			try
			{
				if (_m_pline != null)
				{
					m_pline = KsPI.Line3dCreate(_m_pline, rXStart, rYStart, rZStart, rXEnd, rYEnd, rZEnd);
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
		public unsafe KsLine3d(KsPoint3d rptStart, KsPoint3d rptEnd)
		{
			KsnLine3d *_m_pline = (KsnLine3d *)KsPI.@new(48);
			bool handle = false;
			try
			{
				if (_m_pline != null)
				{
					// Both wrappers must be undisposed, as their raw native pointers go straight
					// to Line3dCreate.
					m_pline = KsPI.Line3dCreate(_m_pline, rptStart.GetPoint(), rptEnd.GetPoint());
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
		public unsafe KsLine3d()
		{
			KsnLine3d *_m_pline = (KsnLine3d *)KsPI.@new(48);
			bool handle = false;
			try
			{
				if (_m_pline != null)
				{
					m_pline = KsPI.Line3dCreate(_m_pline);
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
			KsnLine3d *_m_pline = this.m_pline;
			if (_m_pline != null)
			{
				KsPI.Line3dDestroy(_m_pline);
				KsPI.delete(_m_pline);
			}
		}
		unsafe void FinalizeNative()
		{
			KsnLine3d *_m_pline = this.m_pline;
			if (_m_pline != null)
			{
				KsPI.Line3dDestroy(_m_pline);
				KsPI.delete(_m_pline);
			}
		}

		public unsafe KsPoint3d StartPoint
		{
			get
			{
				// Casting the line pointer reads the start point from offset 0; the copy made by
				// KsPoint3d takes X, Y and Z from there.
				return new KsPoint3d((KsnPoint3d*)m_pline);
			}
		}

		public unsafe KsPoint3d EndPoint
		{
			get
			{
				// The end point is copied too, so setting coordinates on the result does not move
				// this line.
				return new KsPoint3d(&m_pline->EndPoint);
			}
		}

		public unsafe double Length
		{
			get
			{
				return KsPI.Line3dLength(m_pline);
			}
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(KsLine3d rlineThis, KsLine3d rline)
		{
			// With no Equals override, a non-null left operand is compared by reference; a null
			// left operand is equal only to a null right one.
			if (((object)rlineThis) == null)
			{
				return (((object)rline) == null);
			}

			return rlineThis.Equals(rline);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(KsLine3d rlineThis, KsLine3d rline)
		{
			if (((object)rlineThis) == null)
			{
				return !(((object)rline) == null);
			}

			return !rlineThis.Equals(rline);
		}

		public unsafe double GetDistance(KsPoint3d rpt)
		{
			return KsPI.Line3dDistance(m_pline, rpt.GetPoint());
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsOnline(KsPoint3d rpt)
		{
			return KsPI.Line3dIsOnline(m_pline, rpt.GetPoint());
		}

		/// <summary>
		/// Raw pointer still owned by this wrapper; it becomes null after Dispose() and is released
		/// by this wrapper, not the caller.
		/// </summary>
		public unsafe KsnLine3d *GetLine()
		{
			return m_pline;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			unsafe
			{
				// Nulling m_pline after the release makes a second Dispose() do nothing.
				if (disposing)
				{
					KsnLine3d *_m_pline = m_pline;
					if (_m_pline != null)
					{
						KsPI.Line3dDestroy(_m_pline);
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
