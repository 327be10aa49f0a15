/*
 * Wraps a native 3D point in a 24-byte block from KsPI.@new, reading X, Y and Z straight from
 * bytes 0, 8 and 16. Each constructor makes its own block and copies coordinates into it, so
 * wrappers never share memory. The op_*Assignment methods modify this point in place and return
 * it, whereas the binary operators work on a copy of the left operand. Equality calls
 * KsPI.Point3dEquals, and release runs Point3dDestroy followed by delete.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;


namespace TalnoVo
{
	public class KsPoint3d : IDisposable
	{
		private unsafe KsnPoint3d *m_ppt;
		~KsPoint3d()
		{
			Dispose(false);
		}
		public unsafe KsPoint3d(KsnPoint3d *pt)
		{
			KsnPoint3d *_m_ppt = (KsnPoint3d *)KsPI.@new(24);
			// handle is set on both branches, so the finally frees the new block only when
			// Point3dCreate throws; a failed allocation leaves m_ppt null.
			bool handle = false;
			try
			{
				if (_m_ppt != null)
				{
					double x, y, z;
					z = pt->Z;
					y = pt->Y;
					x = pt->X;
					m_ppt = KsPI.Point3dCreate(_m_ppt, x, y, z);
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
		public unsafe KsPoint3d(KsPoint3d rpt)
		{
			KsnPoint3d *_m_ppt = (KsnPoint3d *)KsPI.@new(24);
			bool handle = false;
			try
			{
				if (_m_ppt != null)
				{
					// The source's block is read directly, so rpt must still hold its native
					// point.
					KsnPoint3d *pt = rpt.m_ppt;
					double x, y, z;
					z = pt->Z;
					y = pt->Y;
					x = pt->X;
					m_ppt = KsPI.Point3dCreate(_m_ppt, x, y, z);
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
		public unsafe KsPoint3d(double rX, double rY, double rZ)
		{
			KsnPoint3d *_m_ppt = (KsnPoint3d *)KsPI.@new(24);
			bool handle = false;
			try
			{
				if (_m_ppt != null)
				{
					m_ppt = KsPI.Point3dCreate(_m_ppt, rX, rY, rZ);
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
		public unsafe KsPoint3d()
		{
			KsnPoint3d *_m_ppt = (KsnPoint3d *)KsPI.@new(24);
			bool handle = false;
			try
			{
				if (_m_ppt != null)
				{
					m_ppt = KsPI.Point3dCreate(_m_ppt);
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
			KsnPoint3d *_m_ppt = this.m_ppt;
			if (_m_ppt != null)
			{
				KsPI.Point3dDestroy(_m_ppt);
				KsPI.delete(_m_ppt);
			}
		}
		unsafe void FinalizeNative()
		{
			KsnPoint3d *_m_ppt = this.m_ppt;
			if (_m_ppt != null)
			{
				KsPI.Point3dDestroy(_m_ppt);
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
				return *(double *)((byte *)m_ppt + 8);
			}
			set
			{
				*(double *)((byte *)m_ppt + 8) = value;
			}
		}

		public unsafe double Z
		{
			get
			{
				// Z is the third double, 16 bytes into the block.
				return *(double *)((byte *)m_ppt + 16);
			}
			set
			{
				*(double *)((byte *)m_ppt + 16) = value;
			}
		}

		public unsafe double Length
		{
			get
			{
				return KsPI.Point3dLength(m_ppt);
			}
		}


		/// <summary>
		/// Alters this point through Point3dAdd and returns this same object rather than a copy.
		/// </summary>
		[SpecialName]
		public unsafe KsPoint3d op_AdditionAssignment(KsPoint3d rpt)
		{
			KsPI.Point3dAdd(m_ppt, rpt.m_ppt);
			return this;
		}
		[SpecialName]
		public unsafe KsPoint3d op_SubtractionAssignment(KsPoint3d rpt)
		{
			KsPI.Point3dSubtract(m_ppt, rpt.m_ppt);
			return this;
		}
		[SpecialName]
		public unsafe KsPoint3d op_MultiplicationAssignment(double rValue)
		{
			KsPI.Point3dMultiply(m_ppt, rValue);
			return this;
		}
		[SpecialName]
		public unsafe KsPoint3d op_DivisionAssignment(double rValue)
		{
			KsPI.Point3dDivide(m_ppt, rValue);
			return this;
		}
		public static unsafe KsPoint3d operator +(KsPoint3d rptThis, KsPoint3d rpt)
		{
			// Starting from a copy of rptThis leaves both inputs untouched; the returned point
			// owns a new native block.
			KsPoint3d sz = new KsPoint3d(rptThis);
			KsPI.Point3dAdd(sz.m_ppt, rpt.m_ppt);

			return sz;
		}
		public static unsafe KsPoint3d operator -(KsPoint3d rptThis, KsPoint3d rpt)
		{
			KsPoint3d sz = new KsPoint3d(rptThis);
			KsPI.Point3dSubtract(sz.m_ppt, rpt.m_ppt);

			return sz;
		}
		public static unsafe KsPoint3d operator *(double rValue, KsPoint3d rptThis)
		{
			KsPoint3d sz = new KsPoint3d(rptThis);
			KsPI.Point3dMultiply(sz.m_ppt, rValue);

			return sz;
		}
		public static unsafe KsPoint3d operator *(KsPoint3d rptThis, double rValue)
		{
			KsPoint3d sz = new KsPoint3d(rptThis);
			KsPI.Point3dMultiply(sz.m_ppt, rValue);

			return sz;
		}
		/// <summary>
		/// Division also works on a copy; a zero divisor is passed on to Point3dDivide unchecked.
		/// </summary>
		public static unsafe KsPoint3d operator /(KsPoint3d rptThis, double rValue)
		{
			KsPoint3d sz = new KsPoint3d(rptThis);
			KsPI.Point3dDivide(sz.m_ppt, rValue);

			return sz;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(KsPoint3d rptThis, KsPoint3d rpt)
		{
			if (((object)rptThis) == null)
			{
				return (((object)rpt) == null);
			}

			// Falls to the Equals override below, which returns false for null and for any other
			// runtime type.
			return rptThis.Equals(rpt);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(KsPoint3d rptThis, KsPoint3d rpt)
		{
			if (((object)rptThis) == null)
			{
				return !(((object)rpt) == null);
			}

			return !rptThis.Equals(rpt);
		}

		public unsafe double GetLength(KsPoint3d rpt)
		{
			return KsPI.Point3dLength(m_ppt, rpt.m_ppt);
		}
		public unsafe double GetScalar(KsPoint3d rpt)
		{
			return KsPI.Point3dScalar(m_ppt, rpt.m_ppt);
		}
		public unsafe KsnPoint3d *GetPoint()
		{
			return m_ppt;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool Equals(object obj)
		{
			bool blEquals = false;
			// Exact type comparison keeps a derived instance from equalling a KsPoint3d with the
			// same coordinates.
			if ((obj != null) && GetType() == obj.GetType())
			{
				KsPoint3d rpt = obj as KsPoint3d;
				blEquals = KsPI.Point3dEquals(m_ppt, rpt.m_ppt);
			}
			return blEquals;
		}
		public override unsafe int GetHashCode()
		{
			KsnPoint3d *_m_ppt = m_ppt;
			int hashYZ;
			int hash;
			double x;
			double y;
			double z;
			x = _m_ppt->X;
			y = _m_ppt->Y;
			z = _m_ppt->Z;
			hashYZ = z.GetHashCode() ^ y.GetHashCode();
			// XOR is order-free, so any reordering of the coordinates, such as (1, 2, 3) and (3,
			// 1, 2), gives the same hash.
			hash = x.GetHashCode() ^ hashYZ;
			return hash;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			unsafe
			{
				// Only this explicit path nulls m_ppt, so Dispose() can run twice without a second
				// release; the finalizer path releases without nulling.
				if (disposing)
				{
					KsnPoint3d *_m_ppt = m_ppt;
					if (_m_ppt != null)
					{
						KsPI.Point3dDestroy(_m_ppt);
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
