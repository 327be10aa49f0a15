/*
 * Tests for the TalnoVo geometry types: 2D and 3D points, lines and planes, and angle conversion.
 * Point equality, duplicate points and on-line checks all depend on the shared static tolerance
 * KsGeo.Geo.Eps. The constructor resets that tolerance before each test, because one test changes
 * it to 0.01.
 */
using System;
using TalnoVo;
using Xunit;

namespace Tests
{
	public class TalnoVoTests
	{
		public TalnoVoTests()
		{
			// The tolerance is shared by the whole library; each test starts from a known one.
			KsGeo.Geo.Eps = 1.0e-6;
		}

		/// <summary>
		/// The check uses 9 decimal places, so it does not depend on Eps.
		/// </summary>
		private static void AssertPoint(double x, double y, KsPoint pt)
		{
			Assert.NotNull(pt);
			Assert.Equal(x, pt.X, 9);
			Assert.Equal(y, pt.Y, 9);
		}

		private static void AssertPoint(double x, double y, double z, KsPoint3d pt)
		{
			Assert.NotNull(pt);
			Assert.Equal(x, pt.X, 9);
			Assert.Equal(y, pt.Y, 9);
			Assert.Equal(z, pt.Z, 9);
		}

		[Fact]
		public void Points_AddSubtractScaleLengthAndDistance()
		{
			KsPoint a = new KsPoint(3, 4);
			KsPoint b = new KsPoint(1, 2);
			AssertPoint(4, 6, a + b);
			AssertPoint(2, 2, a - b);
			AssertPoint(6, 8, a * 2);
			AssertPoint(-3, -4, -1 * a);
			AssertPoint(1.5, 2, a / 2);
			// The operators above must leave a unchanged at (3, 4).
			AssertPoint(3, 4, a);
			Assert.Equal(5, a.Length, 9);
			Assert.Equal(Math.Sqrt(8), a.GetLength(b), 9);
			// The scalar product is 3*1 + 4*2 = 11.
			Assert.Equal(11, a.GetScalar(b), 9);
			// GetVector gives the 2D cross product, 3*2 - 4*1 = 2.
			Assert.Equal(2, a.GetVector(b), 9);

			KsPoint3d c = new KsPoint3d(1, 2, 2);
			KsPoint3d d = new KsPoint3d(4, 6, 14);
			AssertPoint(5, 8, 16, c + d);
			AssertPoint(3, 4, 12, d - c);
			AssertPoint(2, 4, 4, c * 2);
			AssertPoint(2, 3, 7, d / 2);
			Assert.Equal(3, c.Length, 9);
			// The difference is (3, 4, 12), so the distance is sqrt(9 + 16 + 144) = 13. The scalar
			// product is 4 + 12 + 28 = 44.
			Assert.Equal(13, c.GetLength(d), 9);
			Assert.Equal(44, c.GetScalar(d), 9);
		}

		[Fact]
		public void Points_AreEqualWithinEps()
		{
			KsGeo.Geo.Eps = 0.01;
			// Each coordinate differs by 0.005, which is inside 0.01. The next line differs by
			// 0.05, which is outside it.
			Assert.True(new KsPoint(1, 1) == new KsPoint(1.005, 1.005));
			Assert.True(new KsPoint(1, 1) != new KsPoint(1.05, 1));
			Assert.True(new KsPoint3d(1, 1, 1) == new KsPoint3d(1, 1, 1.009));
			Assert.False(new KsPoint3d(1, 1, 1).Equals(new KsPoint3d(1, 1.05, 1)));

			KsLstPoint lst = new KsLstPoint();
			lst.AddPoint(new KsPoint(0, 0));
			// This point is within Eps of (0, 0), so AddPoint skips it and the count stays at 2.
			lst.AddPoint(new KsPoint(0.001, 0));
			lst.AddPoint(new KsPoint(1, 0));
			Assert.Equal(2, lst.Count);
		}

		[Fact]
		public void Lines_LengthDistanceAndPointOnLine()
		{
			KsLine line = new KsLine(0, 0, 10, 0);
			Assert.Equal(10, line.Length, 9);
			Assert.Equal(3, line.GetDistance(new KsPoint(5, 3)), 9);
			// Beyond the end the distance is to the nearer end.
			Assert.Equal(5, line.GetDistance(new KsPoint(13, 4)), 9);
			Assert.True(line.IsOnline(new KsPoint(5, 0)));
			Assert.False(line.IsOnline(new KsPoint(5, 0.5)));
			// The point lies on the extended line but past the end at x = 10.
			Assert.False(line.IsOnline(new KsPoint(11, 0)));

			KsLine3d line3d = new KsLine3d(new KsPoint3d(0, 0, 0), new KsPoint3d(0, 0, 10));
			Assert.Equal(10, line3d.Length, 9);
			Assert.Equal(5, line3d.GetDistance(new KsPoint3d(3, 4, 5)), 9);
			// The point lies below the start at z = 0, so the distance is to the origin: sqrt(9 +
			// 16) = 5.
			Assert.Equal(5, line3d.GetDistance(new KsPoint3d(0, 3, -4)), 9);
			Assert.True(line3d.IsOnline(new KsPoint3d(0, 0, 7)));
			Assert.False(line3d.IsOnline(new KsPoint3d(0, 0.1, 7)));
		}

		[Fact]
		public void Lines_CrossingMeetAtThePointParallelOrApartGiveNull()
		{
			AssertPoint(5, 5, new KsLine(0, 0, 10, 10).GetIntersectPoint(new KsLine(0, 10, 10, 0)));
			AssertPoint(2, 1, new KsLine(0, 1, 4, 1).GetIntersectPoint(new KsLine(2, -3, 2, 5)));
			// An axis ending on another one still meets it.
			AssertPoint(5, 0, new KsLine(0, 0, 10, 0).GetIntersectPoint(new KsLine(5, 0, 5, 5)));

			Assert.Null(new KsLine(0, 0, 10, 0).GetIntersectPoint(new KsLine(0, 1, 10, 1)));
			// Overlapping segments on the same line also give null.
			Assert.Null(new KsLine(0, 0, 10, 0).GetIntersectPoint(new KsLine(5, 0, 15, 0)));
			// The lines would cross at (5, 5), beyond the end of the first segment.
			Assert.Null(new KsLine(0, 0, 1, 1).GetIntersectPoint(new KsLine(0, 10, 10, 0)));
		}

		[Fact]
		public void Plane_IsCutByLineAtThePoint()
		{
			// A point on the plane and a direction along z make the plane z = 5, as the distance
			// of 3 from z = 8 shows. Along the line, t = 0.5 gives z = 5 and the point (2, 3, 5).
			KsPlane plane = new KsPlane(new KsPoint3d(0, 0, 5), new KsPoint3d(0, 0, 2));
			AssertPoint(2, 3, 5, plane.GetIntersectPoint(new KsLine3d(1, 2, 0, 3, 4, 10)));
			Assert.Equal(3, plane.GetDistance(new KsPoint3d(7, 7, 8)), 9);
			Assert.True(plane.IsOnline(new KsPoint3d(7, -7, 5)));

			// x + y + z = 3, met by the line through the segment beyond its end.
			KsPlane planeSlant = new KsPlane(1, 1, 1, 1, 1, 1);
			// The segment ends at x = 1, yet the point at x = 3 is returned, unlike with 2D
			// segments.
			AssertPoint(3, 0, 0, planeSlant.GetIntersectPoint(new KsLine3d(0, 0, 0, 1, 0, 0)));
			// The direction (1, -1, 0) is at right angles to the normal (1, 1, 1), so the line
			// runs parallel to the plane and there is no point.
			Assert.Null(planeSlant.GetIntersectPoint(new KsLine3d(0, 0, 0, 1, -1, 0)));
		}

		[Fact]
		public void Geo_ConvertsDegreesAndRadians()
		{
			Assert.Equal(180, KsGeo.Geo.RadToDeg(Math.PI), 9);
			Assert.Equal(-45, KsGeo.Geo.RadToDeg(-Math.PI / 4), 9);
			Assert.Equal(Math.PI / 2, KsGeo.Geo.DegToRad(90), 9);
			// Geo.Pi must match Math.PI to 15 decimal places.
			Assert.Equal(Math.PI, KsGeo.Geo.Pi, 15);
		}
	}
}
