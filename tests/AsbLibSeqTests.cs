using System;
using System.IO;
using System.Linq;
using System.Text;
using AsbLib.Seq;
using AspDataBase.Model;
using AspSeq.Seq;
using KsCore.Framework;
using StbDataBase.NSXml;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using Xunit;

// The system log (ObviVo.SystemLog) and the node counter (ST_BRIDGE.MaxId) are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>Both conversions as the host calls them, through AsbSeqConvert.</summary>
	public class AsbLibSeqTests : IDisposable
	{
		private readonly string m_dir = Path.Combine(Path.GetTempPath(), "asblib_" + Guid.NewGuid().ToString("N"));

		public AsbLibSeqTests()
		{
			Directory.CreateDirectory(m_dir);
		}

		public void Dispose()
		{
			Directory.Delete(m_dir, true);
		}

		private string path(string name)
		{
			return Path.Combine(m_dir, name);
		}

		private static bool aspToStb(string asp, string stb, string log)
		{
			string module = "";
			IAsbSeqConvert convert = new AsbSeqConvert();
			return convert.ConvertAspToStb(ref asp, ref stb, ref log, ref module);
		}

		private static bool stbToAsp(string stb, string asp, string log)
		{
			string module = "";
			IAsbSeqConvert convert = new AsbSeqConvert();
			return convert.ConvertStbToAsp(ref stb, ref asp, ref log, ref module);
		}

		[Fact]
		public void AspToStb_WritesNodesAtTheGridAndTheMembersWithSections()
		{
			Assert.True(aspToStb(AppContext.BaseDirectory + "data/sample.asp", path("out.stb"), path("out.log")));

			ST_BRIDGE stb = new KsXmlSerialize<ST_BRIDGE>().Load(path("out.stb"));
			var expected = from z in new[] { 0.0, 3500.0, 7000.0 } from x in new[] { 0.0, 6000.0 } from y in new[] { 0.0, 5000.0 } select (x, y, z);
			Assert.Equal(expected.OrderBy(p => p), stb.Root_StbModel.StbNodes.Select(n => (n.X, n.Y, n.Z)).OrderBy(p => p));
			StbMembers members = stb.Root_StbModel.MemberMngModel;
			var sections = stb.Root_StbModel.SectionMngModel;
			Assert.Equal(8, members.ColumnMemberModelList.Count);
			Assert.All(members.ColumnMemberModelList, c => Assert.Contains(sections.StbSecColumn_RCs, s => s.Id == c.SectionId));
			Assert.Equal(8, members.GirderMemberModelList.Count);
			Assert.All(members.GirderMemberModelList, g => Assert.Contains(sections.RcBeamSecModelList, s => s.Id == g.SectionId));
			Assert.Contains(sections.RcSlabSecModelList, s => s.Id == Assert.Single(members.SlabMemberModelList).SectionId);
			Assert.Contains(sections.RcWallSecModelList, s => s.Id == Assert.Single(members.WallMemberModelList).SectionId);
		}

		[Fact]
		public void AspToStb_StripFootingWithNoEndNode_IsLoggedAndTheRestIsWritten()
		{
			// A strip footing on Y2 from X1 to axis 9, which crosses nothing.
			Encoding sjis = Encoding.GetEncoding("shift_jis");
			File.WriteAllText(path("in.asp"), File.ReadAllText(AppContext.BaseDirectory + "data/sample.asp", sjis) + "db_43\r\n 1 4 1 9 90 0 100\r\n", sjis);
			Assert.True(aspToStb(path("in.asp"), path("out.stb"), path("out.log")));

			StbMembers members = new KsXmlSerialize<ST_BRIDGE>().Load(path("out.stb")).Root_StbModel.MemberMngModel;
			Assert.Equal(8, members.ColumnMemberModelList.Count);
			Assert.Empty(members.StripFndMemberModelList);
			Assert.Contains("帯状基礎配置失敗", File.ReadAllText(path("out.log"), sjis));
		}

		/// <summary>An X brace on Y1 from X1 to X2 between 1FL and 2FL, of steel section 41 (a pipe).</summary>
		private const string s_strBrace = "db_33\r\n 1 2 3 1 2 0 41\r\ndb_34\r\n 1 2 3 1 2 0 0 600\r\ndb_78\r\n 41 1 0 0 0 0 0 0 0 3 0\r\ndb_59\r\n 3 5 0 318 69 0 0 1 1 0 0\r\n";

		[Fact]
		public void AspToStb_GirderOrBraceWithNoSectionName_IsLoggedOrPlacedAndTheRestIsWritten()
		{
			// Neither G1's section 2 nor the brace's section 41 has a name record.
			Encoding sjis = Encoding.GetEncoding("shift_jis");
			File.WriteAllText(path("in.asp"), File.ReadAllText(AppContext.BaseDirectory + "data/sample.asp", sjis).Replace(" \"G1\" 20 2\r\n", "") + s_strBrace, sjis);
			Assert.True(aspToStb(path("in.asp"), path("out.stb"), path("out.log")));

			ST_BRIDGE stb = new KsXmlSerialize<ST_BRIDGE>().Load(path("out.stb"));
			StbMembers members = stb.Root_StbModel.MemberMngModel;
			Assert.Equal(8, members.ColumnMemberModelList.Count);
			Assert.Empty(members.GirderMemberModelList);
			Assert.Contains("DB_10の/参照部材番号2が存在しません", File.ReadAllText(path("out.log"), sjis));
			Assert.Equal(2, members.BraceMemberModelList.Count);
			Assert.All(members.BraceMemberModelList, b => Assert.Contains(stb.Root_StbModel.SectionMngModel.SBraceSecModelList, s => s.Id == b.SectionId));
		}

		[Fact]
		public void AspToStb_XBraceWithOneCornerMissing_IsLogged()
		{
			// X2 ends at 1FL, so the brace has no node at X2 on 1FL.
			Encoding sjis = Encoding.GetEncoding("shift_jis");
			File.WriteAllText(path("in.asp"), File.ReadAllText(AppContext.BaseDirectory + "data/sample.asp", sjis)
				.Replace(" 4 1 4 0 1 0 5000\r\n", " 4 1 4 0 1 0 5000\r\n 5 1 2 1 0 0 0\r\n") + "db_10\r\n \"V1\" 30 41\r\n" + s_strBrace, sjis);
			aspToStb(path("in.asp"), path("out.stb"), path("out.log"));

			Assert.Contains("ブレース配置失敗：LayerNo.1 LayerNo.2 AxisNo.1 AxisNo.2 AxisNoWall.3", File.ReadAllText(path("out.log"), sjis));
		}

		[Fact]
		public void StbToAsp_WritesAnAspFileThatReadsBackIntoTheModel()
		{
			Assert.True(stbToAsp(AppContext.BaseDirectory + "data/sample.stb", path("out.asp"), path("out.log")));

			AspSeqRead read = new AspSeqRead();
			read.AspFilePathName = path("out.asp");
			Assert.True(read.Do());
			AspSeqCreateModelAsp create = new AspSeqCreateModelAsp();
			create.RecordList = read.RecordList;
			Assert.True(create.Do());
			Type[] types = create.ModelList.Select(m => m.GetType()).Distinct().ToArray();
			Assert.Contains(typeof(Db006_AspModelNameFloor), types);
			Assert.Contains(typeof(Db007_AspModelNameAxis), types);
			Assert.Contains(typeof(Db015_AspModelPlan), types);
		}

		[Fact]
		public void MissingInput_GivesFalseAndAShiftJisLine()
		{
			Assert.False(stbToAsp(path("none.stb"), path("out.asp"), path("stb.log")));
			Assert.False(aspToStb(path("none.asp"), path("out.stb"), path("asp.log")));

			foreach (string log in new[] { path("stb.log"), path("asp.log") })
			{
				string text = File.ReadAllText(log, Encoding.GetEncoding("shift_jis"));
				Assert.Contains("EXCEPTION", text);
			}
			// The message of the failed conversion is Japanese, written in Shift-JIS.
			string stbLog = File.ReadAllText(path("stb.log"), Encoding.GetEncoding("shift_jis"));
			Assert.Contains("処理が正しく終了しませんでした", stbLog);
		}
	}
}
