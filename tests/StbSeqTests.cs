/*
 * Checks end to end how an ST-Bridge file is read into a model and turned into ASP records. Each
 * test reads a sample two-story model with StbSeqRead, often edits sections and members in memory,
 * and runs StbSeqCreateModelAsp. It then follows the record numbers between the API, section,
 * concrete, steel and bar records and compares the values with the file's geometry. A logger
 * installed on the shared static ObviVo.SystemLog collects every exception-category message.
 * Because of that, any error logged during a conversion fails the test even when the step reports
 * success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AspDataBase.Model;
using DordeVex.Framework;
using Microsoft.Practices.Prism.Logging;
using StbDataBase.NSXml;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using StbSeq.Seq;
using Xunit;

namespace Tests
{
	/// <summary>
	/// sample.stb: stories 1FL (Z 0) and 2FL (Z 4000); axes X1 (X=0), X2 (X=6000), Y1 (Y=0),
	/// Y2 (Y=7000); RC columns C1 (600 x 600) on X1/Y1 and X2/Y1, steel columns SC1
	/// (BX-400x400x19) on X1/Y2 and X2/Y2; RC girders G1 (400 x 700) on Y1 and X1 and steel
	/// girders SG1 (H-600x200x11x17) on X2 and Y2 at 2FL; slab S1 (150) over the bay at 2FL;
	/// shear wall W1 (200) on Y1 from 1FL to 2FL; footing F1 (2500 x 2500 x 800, bottom -1500)
	/// under each column.
	/// </summary>
	[Collection("ST_BRIDGE")]
	public class StbSeqTests : IDisposable
	{
		/// <summary>
		/// Resolved against the test output directory, so the sample file has to be copied next to
		/// the test assembly.
		/// </summary>
		private static readonly string s_pathSample = AppContext.BaseDirectory + "data/sample.stb";

		/// <summary>Lines the steps log as errors (Category.Exception).</summary>
		private readonly List<string> m_lstError = new List<string>();

		/// <summary>
		/// Keeps only messages logged as Category.Exception and ignores every other category.
		/// Errors must be assigned before the first Log call, which the constructor does.
		/// </summary>
		private class Logger : ILoggerFacade
		{
			public List<string> Errors;
			public void Log(string message, Category category, Priority priority)
			{
				if (category == Category.Exception) { Errors.Add(message); }
			}
		}

		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets a fresh error list. The
		/// test collection attribute keeps these tests from running in parallel with each other, so
		/// two tests never swap the static logger under one another.
		/// </summary>
		public StbSeqTests()
		{
			ObviVo.SystemLog = new Logger { Errors = m_lstError };
		}

		/// <summary>
		/// Detaches the logger so a later run does not append to a list owned by a finished test.
		/// </summary>
		public void Dispose()
		{
			ObviVo.SystemLog = null;
		}

		/// <summary>
		/// Fails the test at once if the read step reports failure, so callers always get a model
		/// that was read without error.
		/// </summary>
		private static ST_BRIDGE read(string path)
		{
			StbSeqRead seqRead = new StbSeqRead();
			seqRead.StbFilePathName = path;
			Assert.True(seqRead.Do());
			return seqRead.StBridgeMngModel;
		}

		/// <summary>The ASP model as AsbSeqConvertStbToAsp builds it; the run must succeed without an error line.</summary>
		private List<AspModelAbst> convert(ST_BRIDGE stb)
		{
			StbSeqCreateModelAsp seqCreate = new StbSeqCreateModelAsp();
			seqCreate.ModelMng.StBridgeMngModel = stb;
			Assert.True(seqCreate.Do());
			Assert.Empty(m_lstError);
			return seqCreate.ModelMng.ModelList.ToList();
		}

		/// <summary>
		/// OfType filters by runtime type and keeps the step's record order, which the ordered
		/// assertions rely on.
		/// </summary>
		private static IEnumerable<T> all<T>(List<AspModelAbst> models)
		{
			return models.OfType<T>();
		}

		/// <summary>The section number an API record refers to: -(10000 * section + record code).</summary>
		private static int sectionOf(AspModelApi api)
		{
			return -api.IntDataArray[1] / 10000;
		}

		/// <summary>
		/// Returns the number of the first bar material with that diameter name and throws if there
		/// is none. If the same diameter appears with two strengths, the first record wins.
		/// </summary>
		private static int barNo(List<AspModelAbst> models, string strDiameter)
		{
			return all<Db002_AspModelMaterialBar>(models).First(m => m.DiameterName == strDiameter).No;
		}

		/// <summary>
		/// Adds a steel column section named "SC" plus its id on 1FL with one steel entry covering
		/// the whole length. It returns that entry so a caller can adjust it.
		/// </summary>
		private static StbSecSteelClm steelColumn(ST_BRIDGE stb, int idSection, string strShape)
		{
			StbSecColumn_S section = new StbSecColumn_S { Id = idSection, Name = "SC" + idSection, Floor = "1FL" };
			section.Steel.Add(new StbSecSteelClm { Position = StbSecSteelClm.EnumPosClmSteel.ALL, Shape = strShape, MainStrength = "SN490", WebStrength = "SN490" });
			stb.Root_StbModel.SectionMngModel.StbSecColumn_Ss.Add(section);
			return section.Steel[0];
		}

		/// <summary>
		/// Reads the sample file unchanged and checks every kind of record against the geometry
		/// listed in the class summary.
		/// </summary>
		[Fact]
		public void Sample_GivesFloorAxisSectionAndApiRecordsWithTheFileGeometry()
		{
			List<AspModelAbst> models = convert(read(s_pathSample));

			// Single also proves that exactly one title record is written.
			Assert.Equal("2階建サンプル", Assert.Single(all<Db001_AspModelTitle>(models)).Title);

			// Floors: one level per story at its height, named after it.
			Assert.Equal(new[] { (1, 0.0), (2, 4000.0) }, all<Db012_AspModelLayer>(models).Select(m => (m.FloorNo, m.Position)));
			// Only records numbered above zero are compared, so records with a number of zero or
			// below are not counted as story names.
			Assert.Equal(new[] { "1FL", "2FL" }, all<Db006_AspModelNameFloor>(models).Where(m => m.No > 0).Select(m => m.MName));

			// Axes: each from its first to its last grid point, named after it.
			var plans = all<Db015_AspModelPlan>(models).Select(p => (p.No,
				start: (p.DataArray[0], p.DataArray[1]),
				end: all<Db017_AspModelPlan>(models).Where(e => e.No == p.No).Select(e => (e.DataArray[0], e.DataArray[1])).Single(),
				name: all<Db007_AspModelNameAxis>(models).Single(n => n.No == p.No).Name));
			// Each axis runs the full length of the grid; X1, for example, goes from Y=0 to Y=7000
			// at X=0.
			Assert.Equal(new[] {
				("X1", (0.0, 0.0), (0.0, 7000.0)), ("X2", (6000.0, 0.0), (6000.0, 7000.0)),
				("Y1", (0.0, 0.0), (6000.0, 0.0)), ("Y2", (0.0, 7000.0), (6000.0, 7000.0)) },
				plans.Select(p => (p.name, p.start, p.end)));

			// Columns: an API record at the member's nodes, pointing at its section.
			var apiColumns = all<Db113_AspModelApiColumn>(models).ToDictionary(m => m.IntDataArray[0]);
			// The six doubles are the bottom node's X, Y, Z followed by the top node's X, Y, Z.
			// Column 1 stands on X1/Y1 from Z 0 to 4000.
			Assert.Equal(new[] { 0.0, 0, 0, 0, 0, 4000 }, apiColumns[1].DoubleDataArray);
			Assert.Equal(new[] { 6000.0, 7000, 0, 6000, 7000, 4000 }, apiColumns[4].DoubleDataArray);
			// Columns 1 and 2 are the RC columns on Y1 and must point through their section to 600
			// x 600 concrete.
			foreach (int id in new[] { 1, 2 })
			{
				Db047_AspModelSectionColumn section = all<Db047_AspModelSectionColumn>(models).Single(m => m.No == sectionOf(apiColumns[id]));
				Db051_AspModelSectionColumnConcrete concrete = all<Db051_AspModelSectionColumnConcrete>(models).Single(m => m.No == section.ConcreteNo);
				Assert.Equal(new[] { 600, 600 }, concrete.BaseLineArray);
			}
			// Columns 3 and 4 are the steel box columns. Type 4 is the box code, and the 19
			// thickness is stored as 190 in the steel record.
			foreach (int id in new[] { 3, 4 })
			{
				Db047_AspModelSectionColumn section = all<Db047_AspModelSectionColumn>(models).Single(m => m.No == sectionOf(apiColumns[id]));
				Db059_AspModelSectionColumnSteel steel = all<Db059_AspModelSectionColumnSteel>(models).Single(m => m.No == section.SteelNoArray[0]);
				Assert.Equal((4, 400, 400, 190), (steel.Type, steel.H, steel.B, steel.Tw));
			}

			// Girders: RC on Y1 and X1, steel on X2 and Y2, all at 2FL.
			var apiGirders = all<Db114_AspModelApiGirder>(models).ToDictionary(m => m.IntDataArray[0]);
			Assert.Equal(new[] { 0.0, 0, 4000, 6000, 0, 4000 }, apiGirders[5].DoubleDataArray);
			Assert.Equal(new[] { 0.0, 7000, 4000, 6000, 7000, 4000 }, apiGirders[8].DoubleDataArray);
			// A girder section can have several records with the same number, one per condition,
			// so condition 1 is picked explicitly.
			Db062_AspModelSectionGirder girderRC = all<Db062_AspModelSectionGirder>(models).First(m => m.No == sectionOf(apiGirders[5]) && m.Condition == 1);
			Db067_AspModelSectionGirderConcrete concreteGirder = all<Db067_AspModelSectionGirderConcrete>(models).Single(m => m.No == girderRC.ConcreteNo);
			Assert.Equal((400, 700), (concreteGirder.B, concreteGirder.D));
			Db062_AspModelSectionGirder girderS = all<Db062_AspModelSectionGirder>(models).First(m => m.No == sectionOf(apiGirders[8]) && m.Condition == 1);
			Db076_AspModelSectionGirderSteel steelGirder = all<Db076_AspModelSectionGirderSteel>(models).Single(m => m.No == girderS.SteelNo);
			// Type 0 is the H-shape code, and the web and flange thicknesses 11 and 17 appear as
			// 110 and 170.
			Assert.Equal((0, 600, 200, 110, 170), (steelGirder.Type, steelGirder.H, steelGirder.B, steelGirder.Tw, steelGirder.Tf));

			// Slab: the four corners at 2FL and a 150 section.
			Db115_AspModelApiSlab apiSlab = Assert.Single(all<Db115_AspModelApiSlab>(models));
			// The first eight doubles are the X, Y pairs of the four corners, going round the bay
			// from the origin.
			Assert.Equal(new[] { 0.0, 0, 6000, 0, 6000, 7000, 0, 7000 }, apiSlab.DoubleDataArray.Take(8));
			// Doubles 11 to 14 are the four corner levels, all at the 2FL height of 4000. Doubles
			// 8 to 10 are not checked here.
			Assert.Equal(new[] { 4000.0, 4000, 4000, 4000 }, apiSlab.DoubleDataArray.Skip(11).Take(4));
			Assert.Equal(new[] { 150, 150 }, all<Db080_AspModelSectionSlab>(models).Single(m => m.No == sectionOf(apiSlab)).ThickArray);

			// Wall: its four nodes and a 200 section.
			Db118_AspModelApiWall apiWall = Assert.Single(all<Db118_AspModelApiWall>(models));
			// Four nodes in order: the two at the base of Y1 (Z 0), then the two at 2FL (Z 4000).
			Assert.Equal(new[] { 0.0, 0, 0, 6000, 0, 0, 0, 0, 4000, 6000, 0, 4000 }, apiWall.DoubleDataArray);
			Assert.Equal(200, all<Db082_AspModelSectionWall>(models).Single(m => m.No == sectionOf(apiWall)).Thick);

			// Footings: one API record per node with its bottom level; the section keeps the plan size.
			var apiFootings = all<Db117_AspModelApiNode>(models).ToList();
			// One node record for each of the four column bases, in the order the step writes
			// them.
			Assert.Equal(new[] { (0.0, 0.0), (6000.0, 0.0), (0.0, 7000.0), (6000.0, 7000.0) }, apiFootings.Select(m => (m.DoubleDataArray[0], m.DoubleDataArray[1])));
			// Index 4 of each footing record holds the bottom level of -1500.
			Assert.All(apiFootings, m => Assert.Equal(-1500.0, m.DoubleDataArray[4]));
			// All footings share section F1, so the first record is enough to reach the section.
			Db087_AspModelSectionFoundation footing = all<Db087_AspModelSectionFoundation>(models).Single(m => m.No == sectionOf(apiFootings[0]));
			Db088_AspModelSectionFoundationConcrete concreteFooting = all<Db088_AspModelSectionFoundationConcrete>(models).Single(m => m.No == footing.ConcreteNo);
			Assert.Equal((2500, 2500, 800), (concreteFooting.Dx, concreteFooting.Dy, concreteFooting.BaseThick));
		}

		/// <summary>
		/// A missing file must throw, leave the model null and log a read-error message.
		/// </summary>
		[Fact]
		public void MissingFile_FailsTheRead()
		{
			StbSeqRead seqRead = new StbSeqRead();
			// A fresh GUID name in the temp folder gives a path that does not exist.
			seqRead.StbFilePathName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".stb");

			// ThrowsAny accepts IOException or any type derived from it, such as
			// FileNotFoundException.
			Assert.ThrowsAny<IOException>(() => seqRead.Do());
			Assert.Null(seqRead.StBridgeMngModel);
			Assert.Contains(m_lstError, s => s.Contains("STBファイル読込エラー"));
		}

		/// <summary>
		/// The read succeeds, but removing the member container afterwards must make the conversion
		/// report failure and log at least one error line.
		/// </summary>
		[Fact]
		public void UnreadableModel_MakesTheConversionFail()
		{
			ST_BRIDGE stb = read(s_pathSample);
			stb.Root_StbModel.MemberMngModel = null;

			StbSeqCreateModelAsp seqCreate = new StbSeqCreateModelAsp();
			seqCreate.ModelMng.StBridgeMngModel = stb;
			Assert.False(seqCreate.Do());
			Assert.NotEmpty(m_lstError);
		}

		/// <summary>
		/// Each ST-Bridge bar position lands in the slot of the ASP record that 004 reads back as
		/// the same position; a different diameter per position tells them apart.
		/// </summary>
		[Fact]
		public void BarPositions_LandInTheirAspSlots()
		{
			// The sample's slab, wall and footing bar layouts are cleared and replaced. Each
			// position then gets its own diameter, so barNo can show which slot it went to.
			ST_BRIDGE stb = read(s_pathSample);
			var sections = stb.Root_StbModel.SectionMngModel;

			StbLstBar barsSlab = sections.RcSlabSecModelList[0].BarArrangement;
			barsSlab.Clear();
			barsSlab.Add(new StbSec2Way_Slab { Position = StbSec2Way_Slab.EnumPosBarSlab2Way.SHORT_TOP, BarD = "D10", BarStrength = "SD295A", BarPitch = 150 });
			barsSlab.Add(new StbSec2Way_Slab { Position = StbSec2Way_Slab.EnumPosBarSlab2Way.SHORT_BOTTOM, BarD = "D13", BarStrength = "SD295A", BarPitch = 200 });
			barsSlab.Add(new StbSec2Way_Slab { Position = StbSec2Way_Slab.EnumPosBarSlab2Way.LONG_TOP, BarD = "D16", BarStrength = "SD295A", BarPitch = 250 });
			barsSlab.Add(new StbSec2Way_Slab { Position = StbSec2Way_Slab.EnumPosBarSlab2Way.LONG_BOTTOM, BarD = "D19", BarStrength = "SD345", BarPitch = 300 });

			StbLstBar barsWall = sections.RcWallSecModelList[0].BarArrangement;
			barsWall.Clear();
			barsWall.Add(new StbSecDouble_Net { Position = StbSecDouble_Net.EnumPosBarDoubleNet.VERTICAL, BarD = "D13", BarStrength = "SD295A", BarPitch = 200 });
			barsWall.Add(new StbSecDouble_Net { Position = StbSecDouble_Net.EnumPosBarDoubleNet.HORIZONTAL, BarD = "D10", BarStrength = "SD295A", BarPitch = 250 });

			StbLstBarFnd barsFooting = sections.RcFoundationSecModelList[0].BarArrangement;
			barsFooting.Clear();
			barsFooting.Add(new StbInfBarFndRect { Position = StbInfBarFndRect.EnumPosBarFndRect.X_BOTTOM, BarD = "D19", BarStrength = "SD345", Count = 12 });
			barsFooting.Add(new StbInfBarFndRect { Position = StbInfBarFndRect.EnumPosBarFndRect.Y_BOTTOM, BarD = "D22", BarStrength = "SD345", Count = 10 });
			barsFooting.Add(new StbInfBarFndRect { Position = StbInfBarFndRect.EnumPosBarFndRect.X_TOP, BarD = "D13", BarStrength = "SD295A", Count = 8 });
			barsFooting.Add(new StbInfBarFndRect { Position = StbInfBarFndRect.EnumPosBarFndRect.Y_TOP, BarD = "D16", BarStrength = "SD295A", Count = 6 });

			// A corner-bar direction along X, plus two main-bar diameters written together in one
			// string.
			sections.StbSecColumn_RCs[0].CornerBarKind = StbSecColumn_RC.EnumKindBarCorner.DIR_X;
			sections.StbSecColumn_RCs[0].DiameterBarMain = "D25D38";
			sections.StbSecColumn_RCs[0].StrengthBarMain = "SD390";

			// In this test and the following ones, the sample is converted only after it has been
			// edited.
			List<AspModelAbst> models = convert(stb);

			// Slab: record 0 is the short side, record 1 the long side; slot 0 of each zone is the
			// top bar and slot 2 the bottom bar.
			var slab = all<Db081_AspModelSectionSlabBar>(models).ToDictionary(m => m.Direction);
			Assert.Equal((barNo(models, "D10"), barNo(models, "D13")), (slab[0].EndBarMaterialNoArray[0], slab[0].EndBarMaterialNoArray[2]));
			Assert.Equal(new[] { 150, 200 }, slab[0].CenterPitchArray);
			Assert.Equal((barNo(models, "D16"), barNo(models, "D19")), (slab[1].ColumnBarMaterialNoArray[0], slab[1].ColumnBarMaterialNoArray[2]));
			Assert.Equal(new[] { 250, 300 }, slab[1].EndPitchArray);

			// Wall: the X bar (record 0) is the horizontal one, the Z bar the vertical one; the type
			// code is in the double family 004 reads (2 to 5).
			Db082_AspModelSectionWall wall = Assert.Single(all<Db082_AspModelSectionWall>(models));
			// The wall's main-bar numbers are resolved to their bar records in the order the wall
			// lists them.
			var wallBars = wall.MainBarNoArray.Select(no => all<Db084_AspModelSectionWallBar>(models).Single(m => m.No == no)).ToArray();
			// Record 0 must carry the horizontal D10 at pitch 250, and record 1 the vertical D13
			// at pitch 200.
			Assert.Equal((barNo(models, "D10"), 250), (wallBars[0].BarMaterialNo[0], wallBars[0].Pitch));
			Assert.Equal((barNo(models, "D13"), 200), (wallBars[1].BarMaterialNo[0], wallBars[1].Pitch));
			Assert.InRange(wallBars[1].Type, 2, 5);

			// Footing: bottom bars in the footing bar record, top bars in the taper record, X then Y.
			Db087_AspModelSectionFoundation footing = all<Db087_AspModelSectionFoundation>(models).First();
			Db089_AspModelSectionFoundationBar bottom = all<Db089_AspModelSectionFoundationBar>(models).Single(m => m.No == footing.BarNo);
			Db090_AspModelSectionFoundationBarTaper top = all<Db090_AspModelSectionFoundationBarTaper>(models).Single(m => m.No == footing.TaperBarNo);
			// The counts and diameters run in X-then-Y order: the bottom bars are 12 D19 and 10
			// D22, and the top bars are 8 D13 and 6 D16.
			Assert.Equal(new[] { 12, 10 }, bottom.CenterBarCountArray);
			Assert.Equal(new[] { barNo(models, "D19"), barNo(models, "D22") }, bottom.CenterBarNoArray);
			Assert.Equal(new[] { 8, 6 }, top.CenterBarCountArray);
			Assert.Equal(new[] { barNo(models, "D13"), barNo(models, "D16") }, top.CenterBarNoArray);

			// Column: corner bars along X set the X slots (0 and 2, where the X cover goes).
			Db052_AspModelSectionColumn mainBar = all<Db052_AspModelSectionColumn>(models).First();
			// With corner bars along X, slots 0 and 2 are set to 1 and slots 1 and 3 stay 0.
			Assert.Equal(new[] { 1, 0, 1, 0 }, mainBar.ExistRebarNearArray);

			// Main bars of two kinds: each kind's axial strength is capped by its own diameter.
			Assert.Equal(new[] { ("D25", 215.0), ("D38", 195.0) }, all<Db002_AspModelMaterialBar>(models).Where(m => m.MaterialName == "SD390").Select(m => (m.DiameterName, m.StrengthArray[0])));
		}

		/// <summary>
		/// Steel shapes get the ASP shape codes that 004's AspSeqCreateModelStbSectionSteel maps back
		/// to the same shape, and a steel girder's start, centre and end go to conditions 2, 1 and 3.
		/// </summary>
		[Fact]
		public void SteelShapesAndPositions_GetTheCodes004ReadsBack()
		{
			ST_BRIDGE stb = read(s_pathSample);
			var sections = stb.Root_StbModel.SectionMngModel;
			var members = stb.Root_StbModel.MemberMngModel;
			// Each added shape is paired with the shape code the steel column record must carry.
			// 0x10 is 16 and 0x15 is 21.
			var shapes = new (AbstStbSecSteel shape, int code)[] {
				(new StbSecPipe { Name = "P-318.5x6.9", Diameter = 318.5, Thick = 6.9 }, 5),
				(new StbModelSecSteelCRoll { Name = "C-150x75", Type = StbModelSecSteelCRoll.EnumTypeRollC.ONE_C, Height = 150, Width = 75, Thick1 = 6.5, Thick2 = 10 }, 12),
				(new StbModelSecSteelCRoll { Name = "2C-150x75", Type = StbModelSecSteelCRoll.EnumTypeRollC.TWO_C, Height = 150, Width = 75, Thick1 = 6.5, Thick2 = 10 }, 14),
				(new StbModelSecSteelLRoll { Name = "L-100x100", Type = StbModelSecSteelLRoll.EnumTypeRollL.ONE_L, Height = 100, Width = 100, Thick1 = 10, Thick2 = 10 }, 13),
				(new StbModelSecSteelLRoll { Name = "2L-100x100", Type = StbModelSecSteelLRoll.EnumTypeRollL.TWO_L, Height = 100, Width = 100, Thick1 = 10, Thick2 = 10 }, 15),
				(new StbModelSecSteelBarRoll { Name = "RB-36", Diameter = 36 }, 0x10),
				(new StbModelSecSteelTRoll { Name = "CT-150x150", Type = StbModelSecSteelTRoll.EnumTypeRollT.T, Height = 150, Width = 150, WebThick = 7, FrangeThick = 10, Radius = 13 }, 0x15),
			};
			// Section and member ids both start above 100, so they do not clash with the sample's
			// ids. Member ids 101 to 107 then match the shapes by index.
			int idSection = 100;
			int idMember = 100;
			foreach (var item in shapes)
			{
				// The shape is registered in the steel list, and a column section and member that
				// use it by name are added alongside.
				sections.SteelSecModelList.Add(item.shape);
				steelColumn(stb, ++idSection, item.shape.Name);
				members.ColumnMemberModelList.Add(new StbColumn { Id = ++idMember, Name = "SC" + idSection, SectionId = idSection, BottomNodeId = 3, TopNodeId = 7, StructureKind = StbColumn.EnumKindStructureClm.S });
			}

			// SG1 with a deeper section at both ends than at the centre.
			sections.SteelSecModelList.Add(new StbModelSecSteelHRoll { Name = "H-700x300x13x24", Type = StbModelSecSteelHRoll.EnumTypeRollH.H, Width = 300, Height = 700, WebThick = 13, FrangeThick = 24, Radius = 18 });
			StbLstSecSteelBeam steelBeam = sections.SBeamSecModelList[0].Steel;
			steelBeam.Clear();
			steelBeam.Add(new StbSecSteelBeam { Position = StbSecSteelBeam.EnumPosBeamSteel.START, Shape = "H-700x300x13x24", MainStrength = "SN490", WebStrength = "SN490" });
			steelBeam.Add(new StbSecSteelBeam { Position = StbSecSteelBeam.EnumPosBeamSteel.CENTER, Shape = "H-600x200x11x17", MainStrength = "SN490", WebStrength = "SN490" });
			steelBeam.Add(new StbSecSteelBeam { Position = StbSecSteelBeam.EnumPosBeamSteel.END, Shape = "H-700x300x13x24", MainStrength = "SN490", WebStrength = "SN490" });

			List<AspModelAbst> models = convert(stb);

			var apiColumns = all<Db113_AspModelApiColumn>(models).ToDictionary(m => m.IntDataArray[0]);
			// apiColumns[101 + i] is the column built from shapes[i].
			for (int i = 0; i < shapes.Length; i++)
			{
				Db047_AspModelSectionColumn section = all<Db047_AspModelSectionColumn>(models).Single(m => m.No == sectionOf(apiColumns[101 + i]));
				Db059_AspModelSectionColumnSteel steel = all<Db059_AspModelSectionColumnSteel>(models).Single(m => m.No == section.SteelNoArray[0]);
				// The shape name appears on both sides only so that a failing assertion reports
				// which shape got the wrong code.
				Assert.Equal((shapes[i].shape.Name, shapes[i].code), (shapes[i].shape.Name, steel.Type));
			}

			// Girder 8 is the steel girder on Y2 that uses SG1.
			Db114_AspModelApiGirder apiGirder = all<Db114_AspModelApiGirder>(models).Single(m => m.IntDataArray[0] == 8);
			var girder = all<Db062_AspModelSectionGirder>(models).Where(m => m.No == sectionOf(apiGirder))
				.ToDictionary(m => m.Condition, m => all<Db076_AspModelSectionGirderSteel>(models).Single(s => s.No == m.SteelNo).H);
			// Condition 1 is the centre (H-600), condition 2 the start and condition 3 the end
			// (both H-700).
			Assert.Equal(new Dictionary<int, int> { { 1, 600 }, { 2, 700 }, { 3, 700 } }, girder);
		}

		/// <summary>
		/// A strip footing is written with the foundation girder it sits on: one strip API record,
		/// the strip member and a strip section holding the girder's and the footing's concrete. A
		/// pile gets an API record at its node and its own section.
		/// </summary>
		[Fact]
		public void StripFootingsAndPiles_AreJoined()
		{
			ST_BRIDGE stb = read(s_pathSample);
			var sections = stb.Root_StbModel.SectionMngModel;
			var members = stb.Root_StbModel.MemberMngModel;

			// FG1 is an RC foundation girder 500 x 1200 with one layout for its whole length.
			StbSecBeam_RC sectionGirder = new StbSecBeam_RC { Id = 20, Name = "FG1", Floor = "1FL", BeamKind = AbstStbSecBeam.EnumKindBeam.GIRDER, isFoundation = true, ConcreteStrength = "FC24",
				MainBarDiameter = "D25", MainBarStrength = "SD345", StirrupBarDiameter = "D13", StirrupBarStrength = "SD295A",
				Concrete = new StbMngSecConcreteBeam { BeamStraight = new StbSecConcreteBeamStraight { Width = 500, Depth = 1200 } } };
			sectionGirder.BarArrangement.Add(new StbSecBeam_Same_Section { MainTop1stCount = 5, MainBottom1stCount = 5, StirrupPitch = 200, StirrupCount = 2 });
			sections.RcBeamSecModelList.Add(sectionGirder);
			StbSecFoundation_RC sectionStrip = new StbSecFoundation_RC { Id = 21, Name = "FS1", ConcreteStrength = "FC24", BottomCoverDepth = 70,
				Concrete = new StbMngSecConcreteFnd { Continuous = new StbSecContinuous { Width = 1500, BaseDepth = 400, TipDepth = 400 } } };
			// One bar entry is added for every position the continuous-footing enum defines, all
			// D13 with a count of 8 at pitch 200.
			foreach (StbInfBarFndContinuous.EnumPosBarFndContinuous pos in Enum.GetValues(typeof(StbInfBarFndContinuous.EnumPosBarFndContinuous)))
			{
				sectionStrip.BarArrangement.Add(new StbInfBarFndContinuous { Position = pos, BarD = "D13", BarStrength = "SD295A", Count = 8, BarPitch = 200 });
			}
			sections.RcFoundationSecModelList.Add(sectionStrip);
			sections.RcPileSecModelList.Add(new StbSecPile_RC { Id = 22, Name = "P1", ConcreteStrength = "FC24", CoverDepth = 100,
				Concrete = new StbMngSecConcretePile { Straight = new StbSecConcretePileStrait { Diameter = 1000 } } });
			// Girder 31 runs from node 3 to node 4, and the strip footing 32 runs from node 4 to
			// node 3.
			members.GirderMemberModelList.Add(new StbGirder { Id = 31, Name = "FG1", SectionId = 20, StartNodeId = 3, EndNodeId = 4, isFoundation = true, StructureKind = StbGirder.EnumKindStructureGirder.RC });
			// The strip footing is drawn the other way from its girder.
			members.StripFndMemberModelList.Add(new StbStrip_Footing { Id = 32, Name = "FS1", SectionId = 21, StartNodeId = 4, EndNodeId = 3, Level = -1200 });
			// The pile stands at node 1, with its top at -1500 and a total length of 12000.
			members.PileMemberModelList.Add(new StbPile { Id = 33, Name = "P1", SectionId = 22, NodeId = 1, TopLevel = -1500, AllLength = 12000, HeadLength = 1000, FootLength = 1000 });

			List<AspModelAbst> models = convert(stb);

			// DataType 103 marks the strip record among the girder API records.
			Db114_AspModelApiGirder apiStrip = Assert.Single(all<Db114_AspModelApiGirder>(models), m => m.DataType == 103);
			// The strip record carries the girder's id, 31, not the strip's id, 32.
			Assert.Equal(31, apiStrip.IntDataArray[0]);
			// The low four digits of the negated value are the record code, 96 for a strip record.
			Assert.Equal(96, -apiStrip.IntDataArray[1] % 10000);
			// The coordinates run from (0, 7000, 0) to (6000, 7000, 0), which follows the girder's
			// direction from node 3 to node 4 and not the strip's reversed one.
			Assert.Equal(new[] { 0.0, 7000, 0, 6000, 7000, 0 }, apiStrip.DoubleDataArray);
			Assert.Contains(all<Db043_AspModelMemberFndStrip>(models), m => m.SectionNo == sectionOf(apiStrip));
			// The strip section links two concrete records: the girder's 500 x 1200, and the
			// footing's 1500 width with a 400 base.
			Db096_AspModelSectionFoundationStrip strip = all<Db096_AspModelSectionFoundationStrip>(models).Single(m => m.No == sectionOf(apiStrip));
			Db067_AspModelSectionGirderConcrete concreteGirder = all<Db067_AspModelSectionGirderConcrete>(models).Single(m => m.No == strip.GirderConcreteNo);
			Assert.Equal((500, 1200), (concreteGirder.B, concreteGirder.D));
			Db097_AspModelSectionFoundationStripConcrete concreteStrip = all<Db097_AspModelSectionFoundationStripConcrete>(models).Single(m => m.No == strip.ConcreteNo);
			Assert.Equal((1500, 400), (concreteStrip.Width, concreteStrip.BaseThick));
			// A girder section record with the same number as the strip must exist, sharing the
			// girder concrete and having a main bar.
			Assert.Contains(all<Db062_AspModelSectionGirder>(models), m => m.No == strip.No && m.ConcreteNo == strip.GirderConcreteNo && m.MainBarNoArray[0] > 0);

			// Pile records are keyed by the pile's member id, 33.
			Db117_AspModelApiNode apiPile = Assert.Single(all<Db117_AspModelApiNode>(models), m => m.IntDataArray[0] == 33);
			Assert.Equal(new[] { 0.0, 0, 0 }, apiPile.DoubleDataArray.Take(3));
			Assert.Contains(all<Db091_AspModelSectionPile>(models), m => m.No == sectionOf(apiPile));
		}

		/// <summary>
		/// Nodes 50 (6000, -3000) and 51 (6000, 3000) are the same distance from the origin.
		/// Ordering by that distance would not separate them, yet the axis must still start at node
		/// 50 and end at node 51, following its node list.
		/// </summary>
		[Fact]
		public void Axis_RunsFromItsFirstToItsLastPoint()
		{
			// Points at the same distance from the origin are still different points.
			ST_BRIDGE stb = read(s_pathSample);
			var model = stb.Root_StbModel;
			model.StbNodes.Add(new StbNode { Id = 50, X = 6000, Y = -3000, Z = 0 });
			model.StbNodes.Add(new StbNode { Id = 51, X = 6000, Y = 3000, Z = 0 });
			// The new axis X3 is named so that it can be found among the name records after
			// conversion.
			model.StbAxes.Add(new StbX_Axis { Id = 9, Name = "X3", Distance = 6000, NodeIdList = new List<StbNodeid> { new StbNodeid { NodeId = 50 }, new StbNodeid { NodeId = 51 } } });

			List<AspModelAbst> models = convert(stb);

			int no = all<Db007_AspModelNameAxis>(models).Single(m => m.Name == "X3").No;
			Assert.Equal(new[] { 6000.0, -3000 }, all<Db015_AspModelPlan>(models).Single(m => m.No == no).DataArray);
			Assert.Equal(new[] { 6000.0, 3000 }, all<Db017_AspModelPlan>(models).Single(m => m.No == no).DataArray);
		}

		/// <summary>
		/// An SRC column is written as an RC column's concrete and bars with its steel in the same
		/// combination record; a CFT column as its steel with a concrete number but no bars, which is
		/// how 004 tells SRC and CFT from RC and S.
		/// </summary>
		[Fact]
		public void SrcAndCftColumns_GiveTheirConcreteBarsAndSteel()
		{
			ST_BRIDGE stb = read(s_pathSample);
			var sections = stb.Root_StbModel.SectionMngModel;
			var members = stb.Root_StbModel.MemberMngModel;
			// SRC1 is 900 x 850 concrete with 50 cover, D22 main bars, D13 hoops and an H-600
			// steel.
			StbSecColumn_SRC sectionSrc = new StbSecColumn_SRC { Id = 101, Name = "SRC1", Floor = "1FL", StrengthConcrete = "FC30", StartCoverDepthX = 50, StartCoverDepthY = 50,
				DiameterMain = "D22", StrengthMain = "SD345", DiameterBarBand = "D13", StrengthBarBand = "SD295A",
				Concrete = new StbMngSecConcreteClm { rectClm = new StbSecConcreteClmRect { Dx = 900, Dy = 850 } } };
			// There are 4 main bars along X and 3 along Y, with hoops at pitch 100.
			sectionSrc.BarArrangement.Add(new StbSecRect_Column_Same { MainTop1stXCount = 4, MainTop1stYCount = 3, BandPitch = 100, BandCountX = 2, BandCountY = 2 });
			sectionSrc.Steel.Add(new StbSecSteelColumn_SRC { ShapeH = new StbSecColumn_SRC_ShapeH { Fig = "H-600x200x11x17", StrengthMain = "SN490", StrengthWeb = "SN490" } });
			sections.SrcColumnSecModelList.Add(sectionSrc);
			// CFT1 has only a box steel and no concrete or bar data of its own.
			StbSecColumn_CFT sectionCft = new StbSecColumn_CFT { Id = 102, Name = "CFT1", Floor = "1FL" };
			sectionCft.Steel.Add(new StbSecSteelClmCFT { Position = StbSecSteelClm.EnumPosClmSteel.ALL, Shape = "BX-400x400x19", MainStrength = "BCR295", WebStrength = "BCR295" });
			sections.CftColumnSecModelList.Add(sectionCft);
			// SRC1 and CFT1 are put on the same bottom and top nodes used for the steel columns
			// elsewhere.
			members.ColumnMemberModelList.Add(new StbColumn { Id = 101, Name = "SRC1", SectionId = 101, BottomNodeId = 3, TopNodeId = 7, StructureKind = StbColumn.EnumKindStructureClm.SRC });
			members.ColumnMemberModelList.Add(new StbColumn { Id = 102, Name = "CFT1", SectionId = 102, BottomNodeId = 4, TopNodeId = 8, StructureKind = StbColumn.EnumKindStructureClm.CFT });

			List<AspModelAbst> models = convert(stb);

			var apiColumns = all<Db113_AspModelApiColumn>(models).ToDictionary(m => m.IntDataArray[0]);
			Db047_AspModelSectionColumn src = all<Db047_AspModelSectionColumn>(models).Single(m => m.No == sectionOf(apiColumns[101]));
			Assert.Equal(new[] { 900, 850 }, all<Db051_AspModelSectionColumnConcrete>(models).Single(m => m.No == src.ConcreteNo).BaseLineArray);
			Db052_AspModelSectionColumn mainBar = all<Db052_AspModelSectionColumn>(models).Single(m => m.No == src.AxialBarNoArray[0]);
			// The X count goes to bar count slot 0 and the Y count to slot 2.
			Assert.Equal((barNo(models, "D22"), 4, 3), (mainBar.MaterialNo, mainBar.BarCountArray[0], mainBar.BarCountArray[2]));
			Db055_AspModelSectionHoop hoop = all<Db055_AspModelSectionHoop>(models).Single(m => m.No == src.HoopBarNo);
			Assert.Equal((barNo(models, "D13"), 100), (hoop.BarMaterialNo, hoop.Pitch));
			Db059_AspModelSectionColumnSteel steelSrc = all<Db059_AspModelSectionColumnSteel>(models).Single(m => m.No == src.SteelNoArray[0]);
			Assert.Equal((0, 600, 200, 110, 170), (steelSrc.Type, steelSrc.H, steelSrc.B, steelSrc.Tw, steelSrc.Tf));

			Db047_AspModelSectionColumn cft = all<Db047_AspModelSectionColumn>(models).Single(m => m.No == sectionOf(apiColumns[102]));
			// The CFT has no axial bar records, but a concrete record sized from its 400 x 400
			// box.
			Assert.Equal(new[] { 0, 0, 0 }, cft.AxialBarNoArray);
			Assert.Equal(new[] { 400, 400 }, all<Db051_AspModelSectionColumnConcrete>(models).Single(m => m.No == cft.ConcreteNo).BaseLineArray);
			Db059_AspModelSectionColumnSteel steelCft = all<Db059_AspModelSectionColumnSteel>(models).Single(m => m.No == cft.SteelNoArray[0]);
			Assert.Equal((4, 400, 400, 190), (steelCft.Type, steelCft.H, steelCft.B, steelCft.Tw));
		}

		/// <summary>
		/// Layouts with more than one position keep each position's numbers: a start/end RC girder its
		/// end bars, a round column one main-bar layer and its base bars and hoops; an SRC girder gets
		/// its concrete, bars and steel on the centre record (condition 1) 004 reads.
		/// </summary>
		[Fact]
		public void GirderAndColumnLayouts_KeepEachPositionsNumbers()
		{
			ST_BRIDGE stb = read(s_pathSample);
			var sections = stb.Root_StbModel.SectionMngModel;
			var members = stb.Root_StbModel.MemberMngModel;

			// The first RC girder section's layout becomes a start/end pair: the start has 6 top
			// and 3 bottom bars, the end 5 and 2.
			StbLstBarBeam barsGirder = sections.RcBeamSecModelList[0].BarArrangement;
			barsGirder.Clear();
			barsGirder.Add(new StbSecBeam_Start_End_Section { Position = StbSecBeam_Start_End_Section.EnumPosBarBeam.START, MainTop1stCount = 6, MainBottom1stCount = 3 });
			barsGirder.Add(new StbSecBeam_Start_End_Section { Position = StbSecBeam_Start_End_Section.EnumPosBarBeam.END, MainTop1stCount = 5, MainBottom1stCount = 2 });

			// SRG1 is an SRC girder 550 x 950 with 4 top and 4 bottom bars and an H-600 steel,
			// placed between nodes 7 and 8 as member 31.
			StbSecBeam_SRC sectionSrc = new StbSecBeam_SRC { Id = 30, Name = "SRG1", Floor = "2FL", BeamKind = AbstStbSecBeam.EnumKindBeam.GIRDER, StrengthConcrete = "FC24",
				DiameterMain = "D25", StrengthMain = "SD345", DiameterStirrup = "D13", StrengthStirrup = "SD295A",
				Concrete = new StbMngSecConcreteBeam { BeamStraight = new StbSecConcreteBeamStraight { Width = 550, Depth = 950 } } };
			sectionSrc.BarArrangement.Add(new StbSecBeam_Same_Section { MainTop1stCount = 4, MainBottom1stCount = 4 });
			sectionSrc.Steel.Add(new StbSecSteelBeam { Position = StbSecSteelBeam.EnumPosBeamSteel.ALL, Shape = "H-600x200x11x17", MainStrength = "SN490", WebStrength = "SN490" });
			sections.SrcBeamSecModelList.Add(sectionSrc);
			members.GirderMemberModelList.Add(new StbGirder { Id = 31, Name = "SRG1", SectionId = 30, StartNodeId = 7, EndNodeId = 8, StructureKind = StbGirder.EnumKindStructureGirder.SRC });

			// Round columns: one layout for both ends (14 bars), and top 16 / base 20 bars.
			var layouts = new AbstStbInfBarColumn[][] {
				new[] { new StbSecCircle_Column_Same { MainCount = 14, BandPitch = 100, BandCount = 2 } },
				new[] { new StbSecCircle_Column_Not_Same { Position = StbSecCircle_Column_Not_Same.EnumPosClmRound.TOP, MainCount = 16, BandPitch = 100, BandCount = 2 },
					new StbSecCircle_Column_Not_Same { Position = StbSecCircle_Column_Not_Same.EnumPosClmRound.BASE, MainCount = 20, BandPitch = 150, BandCount = 3 } } };
			// Sections 40 and 41 become members 42 and 43, standing on nodes 3/7 and 4/8
			// respectively.
			for (int i = 0; i < 2; i++)
			{
				StbSecColumn_RC section = new StbSecColumn_RC { Id = 40 + i, Name = "CC" + i, Floor = "1FL", StrengthConcrete = "FC24", DiameterBarMain = "D25", StrengthBarMain = "SD345",
					DiameterBarBand = "D13", StrengthBarBand = "SD295A", Concrete = new StbMngSecConcreteClm { roundClm = new StbSecConcreteClmRound { Diameter = 800 } } };
				section.BarArrangement.AddRange(layouts[i]);
				sections.StbSecColumn_RCs.Add(section);
				members.ColumnMemberModelList.Add(new StbColumn { Id = 42 + i, Name = "CC" + i, SectionId = 40 + i, BottomNodeId = 3 + i, TopNodeId = 7 + i, StructureKind = StbColumn.EnumKindStructureClm.RC });
			}

			List<AspModelAbst> models = convert(stb);

			// Girder 5 uses the edited RC section. Its records are keyed by condition, each read
			// through its first main-bar record.
			int noGirder = sectionOf(all<Db114_AspModelApiGirder>(models).Single(m => m.IntDataArray[0] == 5));
			var mainBars = all<Db062_AspModelSectionGirder>(models).Where(m => m.No == noGirder)
				.ToDictionary(m => m.Condition, m => all<Db068_AspModelSectionGirderBarMain>(models).Single(b => b.No == m.MainBarNoArray[0]).UpBarArray[0]);
			// The start (condition 2) keeps 6 top bars and the end (condition 3) keeps 5. The
			// centre (condition 1) carries 6, the same as the start.
			Assert.Equal(new Dictionary<int, int> { { 1, 6 }, { 2, 6 }, { 3, 5 } }, mainBars);

			int noSrc = sectionOf(all<Db114_AspModelApiGirder>(models).Single(m => m.IntDataArray[0] == 31));
			Db062_AspModelSectionGirder girderSrc = all<Db062_AspModelSectionGirder>(models).Single(m => m.No == noSrc && m.Condition == 1);
			Db067_AspModelSectionGirderConcrete concreteSrc = all<Db067_AspModelSectionGirderConcrete>(models).Single(m => m.No == girderSrc.ConcreteNo);
			Db068_AspModelSectionGirderBarMain barSrc = all<Db068_AspModelSectionGirderBarMain>(models).Single(m => m.No == girderSrc.MainBarNoArray[0]);
			// The centre record must carry all three parts of the SRC girder: 550 x 950 concrete,
			// 4 and 4 main bars, and the 600-deep steel.
			Assert.Equal((550, 950, 4, 4, 600), (concreteSrc.B, concreteSrc.D, barSrc.UpBarArray[0], barSrc.DownBarArray[0],
				all<Db076_AspModelSectionGirderSteel>(models).Single(m => m.No == girderSrc.SteelNo).H));

			var apiColumns = all<Db113_AspModelApiColumn>(models).ToDictionary(m => m.IntDataArray[0]);
			Db047_AspModelSectionColumn columnSame = all<Db047_AspModelSectionColumn>(models).Single(m => m.No == sectionOf(apiColumns[42]));
			Db047_AspModelSectionColumn columnTop = all<Db047_AspModelSectionColumn>(models).Single(m => m.No == sectionOf(apiColumns[43]));
			// Both round columns write one main-bar layer, so every entry of the second axial-bar
			// array stays 0.
			Assert.Equal(new[] { 0, 0, 0, 0, 0, 0 }, columnSame.AxialBarNoArray2.Concat(columnTop.AxialBarNoArray2));
			// The base data of column 43 is in the 048 record that has the same number as its 047
			// record.
			Db048_AspModelSectionColumn columnBase = all<Db048_AspModelSectionColumn>(models).Single(m => m.No == columnTop.No);
			Db055_AspModelSectionHoop hoopBase = all<Db055_AspModelSectionHoop>(models).Single(m => m.No == columnBase.HoopBarNo);
			// The base carries 20 main bars, 3 hoop legs in slot 1 and a pitch of 150.
			Assert.Equal((20, 3, 150), (all<Db052_AspModelSectionColumn>(models).Single(m => m.No == columnBase.AxialBarNoArray[0]).BarCountArray[0], hoopBase.BarCountArray[1], hoopBase.Pitch));
		}

		/// <summary>
		/// Slab and deck covers (bottom in slot 0, top in slot 1), footing top-bar positions (cover + d/2),
		/// the edge distance of 7- and 10-pile footings, a three-node wall and a strip footing's section
		/// numbers land in the fields 004 reads them from.
		/// </summary>
		[Fact]
		public void CoversEdgesWallAndStrip_LandWhere004ReadsThem()
		{
			ST_BRIDGE stb = read(s_pathSample);
			var sections = stb.Root_StbModel.SectionMngModel;
			var members = stb.Root_StbModel.MemberMngModel;

			// The slab's top cover is set to 30 and its bottom cover to 40. A deck slab with
			// covers 25 and 35 is added over the same nodes, using the same bars.
			StbSecSlab_RC slab = sections.RcSlabSecModelList[0];
			(slab.TopCoverDepth, slab.BottomCoverDepth) = (30, 40);
			StbSecSlab_Deck deck = new StbSecSlab_Deck { Id = 50, Name = "DS1", ConcreteStrength = "FC21", ConcreteDepth = 160, TopCoverDepth = 25, BottomCoverDepth = 35 };
			deck.BarArrangement.AddRange(slab.BarArrangement);
			sections.DeckSlabSecModelList.Add(deck);
			members.SlabMemberModelList.Add(new StbSlab { Id = 51, Name = "DS1", SectionId = 50, StructureKind = StbSlab.EnumKindStructureSlab.DECK, NodeIdList = ((StbSlab)members.SlabMemberModelList[0]).NodeIdList });

			// F1 gets a top cover of 80, plus D16 top bars along X and D13 top bars along Y.
			StbSecFoundation_RC footing = sections.RcFoundationSecModelList[0];
			footing.TopCoverDepth = 80;
			footing.BarArrangement.Add(new StbInfBarFndRect { Position = StbInfBarFndRect.EnumPosBarFndRect.X_TOP, BarD = "D16", BarStrength = "SD295A", Count = 8 });
			footing.BarArrangement.Add(new StbInfBarFndRect { Position = StbInfBarFndRect.EnumPosBarFndRect.Y_TOP, BarD = "D13", BarStrength = "SD295A", Count = 8 });

			// Footings 11 and 12 on 7 and 10 piles in rows 1039.23 apart at a pitch of 1200, sized
			// for an edge distance of 500.
			sections.RcPileSecModelList.Add(new StbSecPile_RC { Id = 52, Name = "P1", ConcreteStrength = "FC24", CoverDepth = 100,
				Concrete = new StbMngSecConcretePile { Straight = new StbSecConcretePileStrait { Diameter = 600 } } });
			// Within a row of n piles, pile i is offset 1200 * (i - (n - 1) / 2) in X. For n = 3
			// that gives -1200, 0 and 1200. Each row is offset 1039.23 * (row - 1) in Y.
			int idPile = 60;
			foreach (var (idFooting, rows) in new[] { (11, new[] { 2, 3, 2 }), (12, new[] { 3, 4, 3 }) })
			{
				StbFooting member = members.FootingFndMemberModelList.OfType<StbFooting>().Single(m => m.Id == idFooting);
				member.SectionId = 50 + idFooting;
				// Dx is 1000 plus the middle row's span. For 7 piles: 1000 + 1200 * 2 = 3400,
				// minus the span of 2400, leaves 500 on each side. For 10 piles: 4600 - 3600
				// leaves 500 on each side. Dy = 3078.46 minus the rows' span of 2078.46 also
				// leaves 500 on each side.
				sections.RcFoundationSecModelList.Add(new StbSecFoundation_RC { Id = member.SectionId, Name = "F" + idFooting, ConcreteStrength = "FC24",
					Concrete = new StbMngSecConcreteFnd { Rect = new StbSecConcreteFndRect { Dx = 1000 + 1200 * (rows[1] - 1), Dy = 3078.46, Depth = 1200 } } });
				for (int row = 0; row < 3; row++)
				{
					for (int i = 0; i < rows[row]; i++)
					{
						members.PileMemberModelList.Add(new StbPile { Id = ++idPile, Name = "P1", SectionId = 52, NodeId = member.NodeId, OffsetX = 1200 * (i - (rows[row] - 1) / 2.0),
							OffsetY = 1039.23 * (row - 1), TopLevel = -1500, AllLength = 12000, HeadLength = 1000, FootLength = 1000 });
					}
				}
			}

			((StbWall)members.WallMemberModelList[0]).NodeIdList.RemoveAt(3);

			// The strip footing FS1 runs between nodes 5 and 6, and girder 5 is marked as a
			// foundation girder.
			StbSecFoundation_RC sectionStrip = new StbSecFoundation_RC { Id = 53, Name = "FS1", ConcreteStrength = "FC24",
				Concrete = new StbMngSecConcreteFnd { Continuous = new StbSecContinuous { Width = 1500, BaseDepth = 400, TipDepth = 400 } } };
			foreach (StbInfBarFndContinuous.EnumPosBarFndContinuous pos in Enum.GetValues(typeof(StbInfBarFndContinuous.EnumPosBarFndContinuous)))
			{
				sectionStrip.BarArrangement.Add(new StbInfBarFndContinuous { Position = pos, BarD = "D13", BarStrength = "SD295A", Count = 8, BarPitch = 200 });
			}
			sections.RcFoundationSecModelList.Add(sectionStrip);
			members.StripFndMemberModelList.Add(new StbStrip_Footing { Id = 54, Name = "FS1", SectionId = 53, StartNodeId = 5, EndNodeId = 6, Level = -1200 });
			members.GirderMemberModelList.OfType<StbGirder>().Single(m => m.Id == 5).isFoundation = true;

			List<AspModelAbst> models = convert(stb);

			var slabs = all<Db115_AspModelApiSlab>(models).Select(api => all<Db080_AspModelSectionSlab>(models).Single(m => m.No == sectionOf(api)).CoverArray);
			// Each slab's covers are bottom then top: 40 and 30 for the slab, 35 and 25 for the
			// deck.
			Assert.Equal(new[] { new[] { 40, 30 }, new[] { 35, 25 } }, slabs);

			Db087_AspModelSectionFoundation sectionFooting = all<Db087_AspModelSectionFoundation>(models).Single(m => m.No == sectionOf(all<Db117_AspModelApiNode>(models).Single(api => api.IntDataArray[0] == 13)));
			// Footing 13 uses F1. The X top bar sits at 80 + 16 / 2 = 88. The Y top bar's 80 + 13
			// / 2 = 86.5 is expected as 86.
			Assert.Equal(new[] { 88, 86 }, all<Db090_AspModelSectionFoundationBarTaper>(models).Single(m => m.No == sectionFooting.TaperBarNo).TopBarPositionArray);
			var edges = new[] { 11, 12 }.Select(id => all<Db087_AspModelSectionFoundation>(models).Single(m => m.No == sectionOf(all<Db117_AspModelApiNode>(models).Single(api => api.IntDataArray[0] == id))))
				.Select(f => all<Db088_AspModelSectionFoundationConcrete>(models).Single(m => m.No == f.ConcreteNo)).Select(c => (c.PileCount, c.EdgeSpace));
			Assert.Equal(new[] { (7, 500), (10, 500) }, edges);

			// The three-node wall still writes 12 doubles, with (6000, 0, 4000) in both the third
			// and fourth node slots.
			Assert.Equal(new[] { 0.0, 0, 0, 6000, 0, 0, 6000, 0, 4000, 6000, 0, 4000 }, Assert.Single(all<Db118_AspModelApiWall>(models)).DoubleDataArray);

			Db096_AspModelSectionFoundationStrip strip = Assert.Single(all<Db096_AspModelSectionFoundationStrip>(models));
			// The strip section's SectionNo must match the section number on the strip's API
			// record, and its BarNo the number on its single bar record.
			Assert.Equal(sectionOf(Assert.Single(all<Db114_AspModelApiGirder>(models), m => m.DataType == 103)), strip.SectionNo);
			Assert.Equal(strip.BarNo, Assert.Single(all<Db098_AspModelSectionFoundationStripBar>(models)).SectionNo);
		}

		/// <summary>
		/// Node 100 sits on the slab's first edge at (3000, 0, 4000), on the straight line between
		/// the two corners on Y1.
		/// </summary>
		[Fact]
		public void SlabOffsets_StayWithTheirNodesWhenACollinearNodeIsDropped()
		{
			ST_BRIDGE stb = read(s_pathSample);
			stb.Root_StbModel.StbNodes.Add(new StbNode { Id = 100, X = 3000, Y = 0, Z = 4000 });
			StbSlab slab = (StbSlab)stb.Root_StbModel.MemberMngModel.SlabMemberModelList[0];
			slab.NodeIdList.Insert(1, new StbNodeid { NodeId = 100 });
			// There is one offset per node in list order, so node 100, inserted second, gets 20.
			foreach (int nOffset in new[] { 10, 20, 30, 40, 50 })
			{
				slab.StbSlabOffsets.Add(new StbSlabOffset { Offset_X = nOffset });
			}

			double[] offsets = Assert.Single(all<Db115_AspModelApiSlab>(convert(stb))).OffsetDoubleDataArray;
			// The collinear node and its offset 20 are dropped. The remaining offsets sit three
			// doubles apart, so 10, 30, 40 and 50 are at indices 0, 3, 6 and 9.
			Assert.Equal(new[] { 10.0, 30, 40, 50 }, new[] { offsets[0], offsets[3], offsets[6], offsets[9] });
		}
	}
}
