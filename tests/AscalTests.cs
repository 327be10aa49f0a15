using System;
using Ascal;
using AspDataBase.Model;
using TalnoVo;
using Xunit;

namespace Tests
{
	/// <summary>grid.asp: levels 1, 2, 3 at Z 0, 4000, 8000; axes 1 (X=0), 2 (X=6000) along Y and 3 (Y=0), 4 (Y=5000) along X.</summary>
	public class AscalTests : IDisposable
	{
		private readonly AsDoc m_doc = new AsDoc();

		public AscalTests()
		{
			Assert.True(m_doc.Load(AppContext.BaseDirectory + "data/grid.asp", AppContext.BaseDirectory + "AsEngine.dll"));
		}

		public void Dispose()
		{
			m_doc.Dispose();
		}

		private static void AssertPoint(double x, double y, double z, KsPoint3d pt)
		{
			Assert.NotNull(pt);
			Assert.Equal(x, pt.X, 9);
			Assert.Equal(y, pt.Y, 9);
			Assert.Equal(z, pt.Z, 9);
		}

		[Theory]
		[InlineData(1, 0.0)]
		[InlineData(2, 4000.0)]
		[InlineData(3, 8000.0)]
		public void GetNodePoint_GivesEachCrossingAtTheLevelsHeight(int layerNo, double z)
		{
			AssertPoint(0.0, 0.0, z, m_doc.GetNodePoint(layerNo, 1, 3));
			AssertPoint(0.0, 5000.0, z, m_doc.GetNodePoint(layerNo, 1, 4));
			AssertPoint(6000.0, 0.0, z, m_doc.GetNodePoint(layerNo, 3, 2));
			AssertPoint(6000.0, 5000.0, z, m_doc.GetNodePoint(layerNo, 2, 4));
		}

		[Fact]
		public void GetNodePoint_IsNullWhereThereIsNoNode()
		{
			Assert.Null(m_doc.GetNodePoint(1, 1, 2));
			Assert.Null(m_doc.GetNodePoint(2, 3, 4));
			Assert.Null(m_doc.GetNodePoint(9, 1, 3));
		}

		[Fact]
		public void GetMemberPoint_FillsTheEndsOfAColumnAndAGirder()
		{
			KsPoint3d ptStart = new KsPoint3d();
			KsPoint3d ptEnd = new KsPoint3d();
			Assert.True(m_doc.GetMemberPoint(typeof(Db024_AspModelMemberColumn), new int[] { 1, 2 }, new int[] { 2, 4 }, ptStart, ptEnd));
			AssertPoint(6000.0, 5000.0, 0.0, ptStart);
			AssertPoint(6000.0, 5000.0, 4000.0, ptEnd);

			Assert.True(m_doc.GetMemberPoint(typeof(Db026_AspModelMemberGirder), 3, 3, new int[] { 1, 2 }, ptStart, ptEnd));
			AssertPoint(0.0, 0.0, 8000.0, ptStart);
			AssertPoint(6000.0, 0.0, 8000.0, ptEnd);
		}
	}
}
