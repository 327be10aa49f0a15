using System;
using System.Runtime.InteropServices;


namespace TalnoVo
{
	/// <summary>
	/// Shared geometry settings: Pi at byte offset 0 and the tolerance Eps at offset 8 (16 bytes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct KsnGeo
	{
		public double Pi;
		public double Eps;
	}

	/// <summary>
	/// Plane point or vector: X at byte offset 0 and Y at offset 8 (16 bytes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct KsnPoint
	{
		public double X;
		public double Y;
	}

	/// <summary>
	/// Spatial point or vector: X, Y and Z at byte offsets 0, 8 and 16 (24 bytes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct KsnPoint3d
	{
		public double X;
		public double Y;
		public double Z;
	}

	/// <summary>
	/// Plane segment: start point at offset 0, end point at offset 16 (32 bytes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct KsnLine
	{
		public KsnPoint StartPoint;
		public KsnPoint EndPoint;
	}

	/// <summary>
	/// Spatial segment: start point at offset 0, end point at offset 24 (48 bytes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct KsnLine3d
	{
		public KsnPoint3d StartPoint;
		public KsnPoint3d EndPoint;
	}

	/// <summary>
	/// Plane through BasePoint (offset 0) with the normal NormalVector (offset 24), as given, not
	/// normalised (48 bytes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct KsnPlane
	{
		public KsnPoint3d BasePoint;
		public KsnPoint3d NormalVector;
	}
}
