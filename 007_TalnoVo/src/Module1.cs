using System;
using System.Runtime.InteropServices;


namespace TalnoVo
{
	/// <summary>
	/// Plane part of the geometry core behind KsPlane. The short names are the ones KsPlane calls:
	/// gl creates, gg destroys, gk measures the distance of a point, gj tests a point on the plane.
	/// The normal is kept as given; every function divides by its length where needed.
	/// </summary>
	internal static unsafe class Module1
	{
		public static void *@new(uint size)
		{
			return NativeMemory.Alloc(size);
		}

		public static void delete(void *p)
		{
			NativeMemory.Free(p);
		}

		/// <summary>Plane through the origin with the normal (0, 0, 1).</summary>
		public static KsnPlane *gl(KsnPlane *pplane)
		{
			return gl(pplane, 0.0, 0.0, 0.0, 0.0, 0.0, 1.0);
		}

		/// <summary>Copies the base point and the normal into the plane.</summary>
		public static KsnPlane *gl(KsnPlane *pplane, KsnPoint3d *pptBase, KsnPoint3d *pvtNormal)
		{
			pplane->BasePoint = *pptBase;
			pplane->NormalVector = *pvtNormal;
			return pplane;
		}

		public static KsnPlane *gl(KsnPlane *pplane, double rXBase, double rYBase, double rZBase, double rXNormal, double rYNormal, double rZNormal)
		{
			KsPI.Point3dCreate(&pplane->BasePoint, rXBase, rYBase, rZBase);
			KsPI.Point3dCreate(&pplane->NormalVector, rXNormal, rYNormal, rZNormal);
			return pplane;
		}

		public static void gg(KsnPlane *pplane)
		{
			// Nothing is owned beyond the block itself, which the caller frees with delete.
		}

		/// <summary>Distance of ppt from the plane, never negative.</summary>
		public static double gk(KsnPlane *pplane, KsnPoint3d *ppt)
		{
			KsnPoint3d vt = *ppt;
			KsPI.Point3dSubtract(&vt, &pplane->BasePoint);
			return Math.Abs(KsPI.Point3dScalar(&vt, &pplane->NormalVector)) / KsPI.Point3dLength(&pplane->NormalVector);
		}

		/// <summary>On the plane when no more than Eps from it.</summary>
		public static bool gj(KsnPlane *pplane, KsnPoint3d *ppt)
		{
			return gk(pplane, ppt) <= KsPI.GeoInstance->Eps;
		}

		/// <summary>
		/// Point where the infinite line through the segment's ends crosses the plane. Returns
		/// false when the line is parallel to the plane within Eps, that is when its two ends lie
		/// no more than Eps nearer to or farther from the plane than each other.
		/// </summary>
		public static bool IntersectPoint(KsnPlane *pplane, KsnLine3d *pline, KsnPoint3d *ppt)
		{
			KsnPoint3d vtLine = pline->EndPoint;
			KsPI.Point3dSubtract(&vtLine, &pline->StartPoint);

			double rApproach = KsPI.Point3dScalar(&vtLine, &pplane->NormalVector);
			if (!(Math.Abs(rApproach) / KsPI.Point3dLength(&pplane->NormalVector) > KsPI.GeoInstance->Eps))
				return false;

			KsnPoint3d vtBase = pplane->BasePoint;
			KsPI.Point3dSubtract(&vtBase, &pline->StartPoint);
			double t = KsPI.Point3dScalar(&vtBase, &pplane->NormalVector) / rApproach;

			KsnPoint3d ptInt = vtLine;
			KsPI.Point3dMultiply(&ptInt, t);
			KsPI.Point3dAdd(&ptInt, &pline->StartPoint);
			*ppt = ptInt;
			return true;
		}
	}
}
