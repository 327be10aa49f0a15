/*
 * Wraps a native 2D point in a 16-byte block from KsPI.@new, with X at byte 0 and Y at byte 8 read
 * and written directly. Every constructor allocates its own block and copies coordinates into it,
 * so no two wrappers share native memory. The op_*Assignment methods change this point in place
 * through KsPI and return it, while the binary operators copy the left operand and change only the
 * copy. Equality goes through KsPI.PointEquals, and disposal goes through PointDestroy and then
 * delete.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;


namespace TalnoVo
{
	public class KsPoint : IDisposable
	{
		private unsafe KsnPoint *m_ppt;
		~KsPoint()
		{
			Dispose(false);
		}
		public unsafe KsPoint(KsnPoint *pt)
		{
			KsnPoint *_m_ppt = (KsnPoint *)KsPI.@new(16);
			bool handle = false;
			try
			{
				if (_m_ppt != null)
				{
					double x, y;
					// Coordinates are copied out of the source, so the new point stays independent
					// of pt's memory.
					y = pt->Y;
					x = pt->X;
					m_ppt = KsPI.PointCreate(_m_ppt, x, y);
					handle = true;
				}
				else
					m_ppt = null;
				handle = true;
			}
			finally
			{
				if (!handle)
				{
					KsPI.delete(_m_ppt);
				}
			}
		}
		public unsafe KsPoint(KsPoint rpt)
		{
			KsnPoint *_m_ppt = (KsnPoint *)KsPI.@new(16);
			bool handle = false;
			try
			{
				if (_m_ppt != null)
				{
					// Reads the other wrapper's block directly, so rpt must not yet be disposed,
					// since its pointer is null after Dispose().
					KsnPoint *pt = rpt.m_ppt;
					double x, y;
					y = pt->Y;
					x = pt->X;
					m_ppt = KsPI.PointCreate(_m_ppt, x, y);
					handle = true;
				}
				else
					m_ppt = null;
				handle = true;
			}
			finally
			{
				if (!handle)
				{
					KsPI.delete(_m_ppt);
				}
			}
		}
		public unsafe KsPoint(double rX, double rY)
		{
			KsnPoint *_m_ppt = (KsnPoint *)KsPI.@new(16);
			bool handle = false;
			try
			{
				if (_m_ppt != null)
				{
					m_ppt = KsPI.PointCreate(_m_ppt, rX, rY);
					handle = true;
				}
				else
					m_ppt = null;
				handle = true;
			}
			finally
			{
				if (!handle)
				{
					KsPI.delete(_m_ppt);
				}
			}
		}
		public unsafe KsPoint()
		{
			KsnPoint *_m_ppt = (KsnPoint *)KsPI.@new(16);
			bool handle = false;
			try
			{
				if (_m_ppt != null)
				{
					m_ppt = KsPI.PointCreate(_m_ppt);
					handle = true;
				}
				else
					m_ppt = null;
				handle = true;
			}
			finally
			{
				if (!handle)
				{
					KsPI.delete(_m_ppt);
				}
			}
		}
		unsafe void DestroyNative()
		{
			KsnPoint *_m_ppt = this.m_ppt;
			if (_m_ppt != null)
			{
				KsPI.PointDestroy(_m_ppt);
				KsPI.delete(_m_ppt);
			}
		}
		unsafe void FinalizeNative()
		{
			KsnPoint *_m_ppt = this.m_ppt;
			if (_m_ppt != null)
			{
				KsPI.PointDestroy(_m_ppt);
				KsPI.delete(_m_ppt);
			}
		}

		public unsafe double X
		{
			get
			{
				return *(double *)m_ppt;
			}
			set
			{
				*(double *)m_ppt = value;
			}
		}

		public unsafe double Y
		{
			get
			{
				// Y is the second double, 8 bytes past X.
				return *(double *)((byte *)m_ppt + 8);
			}
			set
			{
				*(double *)((byte *)m_ppt + 8) = value;
			}
		}

		public unsafe double Length
		{
			get
			{
				// One-argument PointLength on this point alone; GetLength uses the two-point
				// overload.
				return KsPI.PointLength(m_ppt);
			}
		}


		/// <summary>
		/// Changes this point's own block and returns the same instance, so calls can be chained.
		/// </summary>
		[SpecialName]
		public unsafe KsPoint op_AdditionAssignment(KsPoint rpt)
		{
			KsPI.PointAdd(m_ppt, rpt.m_ppt);
			return this;
		}
		[SpecialName]
		public unsafe KsPoint op_SubtractionAssignment(KsPoint rpt)
		{
			KsPI.PointSubtract(m_ppt, rpt.m_ppt);
			return this;
		}
		[SpecialName]
		public unsafe KsPoint op_MultiplicationAssignment(double rValue)
		{
			KsPI.PointMultiply(m_ppt, rValue);
			return this;
		}
		[SpecialName]
		public unsafe KsPoint op_DivisionAssignment(double rValue)
		{
			KsPI.PointDivide(m_ppt, rValue);
			return this;
		}
		public static unsafe KsPoint operator +(KsPoint rptThis, KsPoint rpt)
		{
			// Copying rptThis first keeps both operands unchanged; the result is a new point with
			// its own native block for the caller to dispose.
			KsPoint sz = new KsPoint(rptThis);
			KsPI.PointAdd(sz.m_ppt, rpt.m_ppt);

			return sz;
		}
		public static unsafe KsPoint operator -(KsPoint rptThis, KsPoint rpt)
		{
			KsPoint sz = new KsPoint(rptThis);
			KsPI.PointSubtract(sz.m_ppt, rpt.m_ppt);

			return sz;
		}
		/// <summary>
		/// Both operand orders take the same path, so 2 * p and p * 2 give equal results.
		/// </summary>
		public static unsafe KsPoint operator *(double rValue, KsPoint rptThis)
		{
			KsPoint sz = new KsPoint(rptThis);
			KsPI.PointMultiply(sz.m_ppt, rValue);

			return sz;
		}
		public static unsafe KsPoint operator *(KsPoint rptThis, double rValue)
		{
			KsPoint sz = new KsPoint(rptThis);
			KsPI.PointMultiply(sz.m_ppt, rValue);

			return sz;
		}
		public static unsafe KsPoint operator /(KsPoint rptThis, double rValue)
		{
			KsPoint sz = new KsPoint(rptThis);
			KsPI.PointDivide(sz.m_ppt, rValue);

			return sz;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(KsPoint rptThis, KsPoint rpt)
		{
			if (((object)rptThis) == null)
			{
				return (((object)rpt) == null);
			}

			return rptThis.Equals(rpt);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(KsPoint rptThis, KsPoint rpt)
		{
			if (((object)rptThis) == null)
			{
				return !(((object)rpt) == null);
			}

			return !rptThis.Equals(rpt);
		}

		public unsafe double GetLength(KsPoint rpt)
		{
			return KsPI.PointLength(m_ppt, rpt.m_ppt);
		}
		public unsafe double GetVector(KsPoint rpt)
		{
			return KsPI.PointVector(m_ppt, rpt.m_ppt);
		}
		public unsafe double GetScalar(KsPoint rpt)
		{
			return KsPI.PointScalar(m_ppt, rpt.m_ppt);
		}
		public unsafe KsnPoint *GetPoint()
		{
			return m_ppt;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool Equals(object obj)
		{
			bool blEquals = false;
			// Matching on the exact runtime type means an instance of a subclass never equals a
			// plain KsPoint, even with the same coordinates.
			if ((obj != null) && GetType() == obj.GetType())
			{
				KsPoint rpt = obj as KsPoint;
				blEquals = KsPI.PointEquals(m_ppt, rpt.m_ppt);
			}
			return blEquals;
		}
		public override unsafe int GetHashCode()
		{
			KsnPoint *_m_ppt = m_ppt;
			double x;
			double y;
			y = _m_ppt->Y;
			x = _m_ppt->X;
			// XOR of the two hashes ignores order, so (1, 2) and (2, 1) share a hash code.
			return y.GetHashCode() ^ x.GetHashCode();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			unsafe
			{
				// Explicit disposal nulls m_ppt after the release, so a repeated Dispose() does
				// nothing.
				if (disposing)
				{
					KsnPoint *_m_ppt = m_ppt;
					if (_m_ppt != null)
					{
						KsPI.PointDestroy(_m_ppt);
						KsPI.delete(_m_ppt);
						m_ppt = null;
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
