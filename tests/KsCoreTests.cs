/*
 * Tests for the KsCore library that check five behaviours: building SQL WHERE text, saving and
 * loading XML in Shift_JIS, saving a column layout, checking file paths, and saving and reloading
 * an ST-Bridge model. Each test object makes its own temporary folder in the constructor and
 * deletes it in Dispose, so files written by one test never reach another. xUnit makes a new
 * instance for each test, so every test starts with an empty folder.
 */
using System;
using System.IO;
using System.Text;
using KsCore.Framework;
using KsCore.Model;
using StbDataBase.NSXml;
using StbDataBase.NSXml.NSST_BRIDGE;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using Xunit;

namespace Tests
{
	public class KsCoreTests : IDisposable
	{
		/// <summary>
		/// A GUID in "N" form, with no dashes, keeps the folder name unique, so test runs can go
		/// side by side without sharing files.
		/// </summary>
		private readonly string m_dir = Path.Combine(Path.GetTempPath(), "kscore_" + Guid.NewGuid().ToString("N"));

		public KsCoreTests()
		{
			Directory.CreateDirectory(m_dir);
		}

		public void Dispose()
		{
			// The recursive delete also removes subfolders that Save calls create, such as the
			// "sub" folder in the column layout test.
			Directory.Delete(m_dir, true);
		}

		[Fact]
		public void ProviderSql_JoinsConditionsAndDropsEmptyOnes()
		{
			KsProviderSql sql = new KsProviderSql();
			// Each value below shows one rule. "O'Neil " loses its trailing space and has its
			// quote doubled. The blank Memo gives no condition and is left out. The range with a
			// null upper bound keeps only ">=3". The value false is written as No.
			string where = sql.CreateAndSql(new[]
			{
				sql.CreateStringSql("Name", "O'Neil "),
				sql.CreateStringSql("Memo", "   "),
				sql.CreateLongRangeSql("No", 3, null),
				sql.CreateBoolSql("Done", false),
			});
			Assert.Equal("(([Name]='O''Neil') AND (([No]>=3)) AND ([Done]=No))", where);
			// A LongLike value of 0 and a null date both give empty text, so an OR of nothing
			// gives "" and not "()".
			Assert.Equal("", sql.CreateOrSql(new[] { sql.CreateLongLikeSql("No", 0), sql.CreateDateSql("D", null) }));
		}

		[Fact]
		public void XmlSerialize_SavesShiftJisAndLoadsItBack()
		{
			string path = Path.Combine(m_dir, "name.xml");
			KsInfName inf = new KsInfName { Name = "柱・梁" };

			new KsXmlSerialize<KsInfName>().Save(path, inf);

			// The text is read as ASCII only to find the encoding in the XML declaration, which is
			// plain ASCII; the Japanese bytes do not matter for this check.
			Assert.Contains("encoding=\"shift_jis\"", File.ReadAllText(path, Encoding.ASCII), StringComparison.OrdinalIgnoreCase);
			// Getting the Japanese name back proves the written bytes match the declared encoding.
			Assert.Equal("柱・梁", new KsXmlSerialize<KsInfName>().Load(path).Name);
		}

		[Fact]
		public void MngColumn_SavesAndLoadsColumnLayout()
		{
			// Nothing creates the "sub" folder here, so Save must make it for the Load below to
			// return true.
			string path = Path.Combine(m_dir, "sub", "columns.xml");
			KsInfMngColumn layout = new KsInfMngColumn { Name = "list", Caption = "一覧" };
			layout.Add(new KsInfColumn { Name = "No", Width = 40, Order = 1 });
			layout.Add(new KsInfColumn { Name = "Name", Width = 120, Order = 0 });
			// The name "No" appears twice here. The checks below expect "Name", which has Order 0,
			// before "No", and expect the later width of 60 for "No".
			layout.Add(new KsInfColumn { Name = "No", Width = 60, Order = 2 });
			layout.Save(path);

			KsInfMngColumn loaded = new KsInfMngColumn();
			Assert.True(loaded.Load(path));
			Assert.Equal("一覧", loaded.Caption);
			Assert.Equal(new[] { "Name", "No" }, new[] { loaded.ColumnList[0].Name, loaded.ColumnList[1].Name });
			Assert.Equal(60, loaded.ColumnList.Find("No").Width);
			// For a missing file, Load returns false and does not throw.
			Assert.False(new KsInfMngColumn().Load(Path.Combine(m_dir, "none.xml")));
		}

		[Fact]
		public void InfPath_ChecksGoodAndBadPaths()
		{
			string file = Path.Combine(m_dir, "a.txt");
			File.WriteAllText(file, "x");

			Assert.True(new KsInfPath { Name = file }.IsReadFileValid());

			KsInfPath missing = new KsInfPath { Name = Path.Combine(m_dir, "b.txt") };
			Assert.False(missing.IsReadFileValid());
			Assert.Equal(KsEnumErrorPath.FileNotExist, missing.PathErrorEnum);
			// The write check passes for a file that does not exist, because its folder does
			// exist.
			Assert.True(missing.IsWriteFileValid());

			KsInfPath noFolder = new KsInfPath { Name = Path.Combine(m_dir, "no", "c.txt") };
			Assert.False(noFolder.IsWriteFileValid());
			// The indexer takes the property name and returns its error message, which says the
			// folder does not exist.
			Assert.Equal("フォルダが存在しません。", noFolder["Name"]);

			// A name made only of whitespace counts as NameUndefined, not as a missing file.
			KsInfPath empty = new KsInfPath { Name = " " };
			Assert.False(empty.IsFileValid());
			Assert.Equal(KsEnumErrorPath.NameUndefined, empty.PathErrorEnum);
		}

		[Fact]
		public void StBridge_StoryNodeColumnRoundTrip()
		{
			// Only MemberMngModel is set here, yet the stories and nodes lists are used at once,
			// so StbModel must create those lists itself.
			ST_BRIDGE stb = new ST_BRIDGE { Version = "1.4.00", Root_StbModel = new StbModel { MemberMngModel = new StbMembers() } };
			stb.Root_StbModel.StbStories.Add(new StbStory { Id = 1, Name = "1F", Height = 3500 });
			stb.Root_StbModel.StbNodes.Add(new StbNode { Id = 7, X = 1000, Y = 2000, Z = 3500 });
			// The bottom node 5 is never added, so the round trip keeps ids as given and does not
			// check them against each other.
			stb.Root_StbModel.MemberMngModel.ColumnMemberModelList.Add(new StbColumn { Id = 3, Name = "C1", SectionId = 11, BottomNodeId = 5, TopNodeId = 7 });
			string path = Path.Combine(m_dir, "model.stb");

			new KsXmlSerialize<ST_BRIDGE>().Save(path, stb);
			ST_BRIDGE back = new KsXmlSerialize<ST_BRIDGE>().Load(path);

			Assert.Equal("1F", back.Root_StbModel.StbStories[0].Name);
			Assert.Equal(3500, back.Root_StbModel.StbStories[0].Height);
			StbNode node = back.Root_StbModel.StbNodes[0];
			Assert.Equal(new double[] { 7, 1000, 2000, 3500 }, new double[] { node.Id, node.X, node.Y, node.Z });
			// IsType checks that the item comes back as exactly StbColumn, not a base type.
			StbColumn column = Assert.IsType<StbColumn>(back.Root_StbModel.MemberMngModel.ColumnMemberModelList[0]);
			Assert.Equal(new[] { 3, 11, 5, 7 }, new[] { column.Id, column.SectionId, column.BottomNodeId, column.TopNodeId });
		}

		[Fact]
		public void StBridge_ColumnSectionCornerAndBaseKinds_AreWrittenAndReadBack()
		{
			StbSections sections = new StbSections();
			sections.StbSecColumn_RCs.Add(new StbSecColumn_RC { Id = 1, Name = "C1" });
			sections.SrcColumnSecModelList.Add(new StbSecColumn_SRC { Id = 2, Name = "SRC1", CornerBarKind = StbSecColumn_SRC.EnumKindBarCornerClmSRC.DIR_X, BaseType = StbSecColumn_SRC.EnumTypeBaseClmSRC.EMBEDDED });
			sections.CftColumnSecModelList.Add(new StbSecColumn_CFT { Id = 3, Name = "CFT1", BaseType = StbSecColumn_CFT.EnumBaseTypeClmCFT.EMBEDDED });
			string path = Path.Combine(m_dir, "sections.stb");

			// This model has sections only and no members, so the sections can be saved on their
			// own.
			new KsXmlSerialize<ST_BRIDGE>().Save(path, new ST_BRIDGE { Version = "1.4.00", Root_StbModel = new StbModel { SectionMngModel = sections } });
			StbSections back = new KsXmlSerialize<ST_BRIDGE>().Load(path).Root_StbModel.SectionMngModel;

			// A new RC section has no corner kind set: it is written as NONE, never as NULL.
			Assert.Contains("kind_reinforcement_corner=\"NONE\"", File.ReadAllText(path, Encoding.GetEncoding("shift_jis")));
			Assert.Equal(StbSecColumn_RC.EnumKindBarCorner.NONE, back.StbSecColumn_RCs[0].CornerBarKind);
			// Comparing tuples checks both enum values of the SRC section in one assert.
			Assert.Equal((StbSecColumn_SRC.EnumKindBarCornerClmSRC.DIR_X, StbSecColumn_SRC.EnumTypeBaseClmSRC.EMBEDDED), (back.SrcColumnSecModelList[0].CornerBarKind, back.SrcColumnSecModelList[0].BaseType));
			Assert.Equal(StbSecColumn_CFT.EnumBaseTypeClmCFT.EMBEDDED, back.CftColumnSecModelList[0].BaseType);
		}
	}
}
