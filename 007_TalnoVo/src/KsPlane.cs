/*
 * Wraps a native plane block that holds a base point and a normal vector, and frees it through
 * Dispose. Each constructor allocates a raw 48-byte block with KsPI.@new and builds the plane in
 * it with KsPI.PlaneCreate. The base point and normal properties read inside that same block, and
 * the distance, on-plane and intersection queries pass its pointer to KsPI. Dispose(true) destroys
 * and frees the block and then clears the pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace TalnoVo
{
	public class KsPlane : IDisposable
	{
		public unsafe KsPlane(KsnPoint3d* ptBase, KsnPoint3d* vtNormal)
		{
			// The block is the native plane itself: BasePoint reads at byte 0 of it and
			// NormalVector at byte 24.
			KsnPlane* ptr = (KsnPlane*)KsPI.@new(48);
			bool bCreated = false;
			KsnPlane* pPlane;
			try
			{
				if (ptr != null)
				{
					pPlane = KsPI.PlaneCreate(ptr, ptBase, vtNormal);
					bCreated = true;
				}
				else
				{
					// If allocation returns null, m_pplane stays null, and every later member
					// passes that null pointer on to KsPI.
					pPlane = null;
					bCreated = true;
				}
			}
			finally
			{
				// If PlaneCreate throws, bCreated is still false, so the raw 48-byte block is freed here.
				// Once PlaneCreate succeeds, the block belongs to m_pplane.
				if (!bCreated)
				{
					KsPI.delete(ptr);
				}
			}
			this.m_pplane = pPlane;
		}

		public unsafe KsPlane(double rXBase, double rYBase, double rZBase, double rXNormal, double rYNormal, double rZNormal)
		{
			KsnPlane* ptr = (KsnPlane*)KsPI.@new(48);
			bool bCreated = false;
			KsnPlane* pPlane;
			try
			{
				if (ptr != null)
				{
					pPlane = KsPI.PlaneCreate(ptr, rXBase, rYBase, rZBase, rXNormal, rYNormal, rZNormal);
					bCreated = true;
				}
				else
				{
					pPlane = null;
					bCreated = true;
				}
			}
			finally
			{
				// Same cleanup as the first constructor: only a throwing PlaneCreate leaves
				// bCreated false.
				if (!bCreated)
				{
					KsPI.delete(ptr);
				}
			}
			this.m_pplane = pPlane;
		}

		public unsafe KsPlane(KsPoint3d rptBase, KsPoint3d rvtNormal)
		{
			KsnPlane* ptr = (KsnPlane*)KsPI.@new(48);
			bool bCreated = false;
			KsnPlane* pPlane;
			try
			{
				if (ptr != null)
				{
					// GetPoint on each wrapper supplies the native point pointer that PlaneCreate
					// reads.
					pPlane = KsPI.PlaneCreate(ptr, rptBase.GetPoint(), rvtNormal.GetPoint());
					bCreated = true;
				}
				else
				{
					pPlane = null;
					bCreated = true;
				}
			}
			finally
			{
				if (!bCreated)
				{
					KsPI.delete(ptr);
				}
			}
			this.m_pplane = pPlane;
		}

		public unsafe KsPlane()
		{
			KsnPlane* ptr = (KsnPlane*)KsPI.@new(48);
			bool bCreated = false;
			KsnPlane* pPlane;
			try
			{
				if (ptr != null)
				{
					// Parameterless PlaneCreate builds the plane with no base point or normal
					// supplied from here.
					pPlane = KsPI.PlaneCreate(ptr);
					bCreated = true;
				}
				else
				{
					pPlane = null;
					bCreated = true;
				}
			}
			finally
			{
				if (!bCreated)
				{
					KsPI.delete(ptr);
				}
			}
			this.m_pplane = pPlane;
		}

		private unsafe void ReleasePlane()
		{
			KsnPlane* pPlane = this.m_pplane;
			if (pPlane != null)
			{
				KsPI.PlaneDestroy(pPlane);
				KsPI.delete(pPlane);
			}
		}

		private unsafe void FinalizePlane()
		{
			KsnPlane* pPlane = this.m_pplane;
			if (pPlane != null)
			{
				KsPI.PlaneDestroy(pPlane);
				KsPI.delete(pPlane);
			}
		}

		public unsafe KsPoint3d BasePoint
		{
			get
			{
				// The base point sits at offset 0 of the plane block, so the plane pointer is cast
				// directly to a point pointer.
				return new KsPoint3d((KsnPoint3d*)this.m_pplane);
			}
		}

		public unsafe KsPoint3d NormalVector
		{
			get
			{
				// The normal vector starts 24 bytes into the block, right after the base point.
				return new KsPoint3d((KsnPoint3d*)((byte*)this.m_pplane + 24));
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(KsPlane rplaneThis, KsPlane rplane)
		{
			bool result;
			// Casting to object makes this a reference null check instead of calling this operator
			// again.
			if ((object)rplaneThis == null)
			{
				result = ((object)rplane == null);
			}
			else
			{
				result = rplaneThis.Equals(rplane);
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(KsPlane rplaneThis, KsPlane rplane)
		{
			bool result;
			if ((object)rplaneThis == null)
			{
				result = ((object)rplane == null);
			}
			else
			{
				result = rplaneThis.Equals(rplane);
			}
			// The same test as operator ==, negated, so two null operands give false here.
			return !result;
		}

		public unsafe double GetDistance(KsPoint3d rpt)
		{
			// The point is handed to the native distance routine by pointer.
			return KsPI.PlaneDistance(this.m_pplane, rpt.GetPoint());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsOnline(KsPoint3d rpt)
		{
			return KsPI.PlaneIsOnline(this.m_pplane, rpt.GetPoint());
		}

		/// <summary>
		/// Point where the line through rline's two ends (not only the segment) crosses this
		/// plane, as a new point. Null where that line runs parallel to the plane within Eps.
		/// </summary>
		public unsafe KsPoint3d GetIntersectPoint(KsLine3d rline)
		{
			KsnPoint3d ptInt;
			KsPoint3d result = null;
			if (KsPI.PlaneIntersectPoint(this.m_pplane, rline.GetLine(), &ptInt))
			{
				result = new KsPoint3d(&ptInt);
			}
			return result;
		}

		/// <summary>
		/// The pointer stays owned by this instance and must not be deleted by the caller.
		/// </summary>
		public unsafe KsnPlane* GetPlane()
		{
			return this.m_pplane;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
		{
			// Clearing m_pplane after the explicit release makes a second Dispose(true) do
			// nothing.
			if (t)
			{
				KsnPlane* pPlane = this.m_pplane;
				if (pPlane != null)
				{
					KsPI.PlaneDestroy(pPlane);
					KsPI.delete(pPlane);
					this.m_pplane = null;
				}
			}
			else
			{
				// This path destroys and frees the block but leaves m_pplane unchanged.
				this.FinalizePlane();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// The native block is already released, so finalization is skipped.
			GC.SuppressFinalize(this);
		}

		private unsafe KsnPlane* m_pplane;
	}
}
