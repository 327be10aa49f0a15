/*
 * Converts one reinforced-concrete column section from the StbSecColumn_RC source model into
 * numbered section records held by ModelMng. onDo first registers the concrete material and the
 * concrete outline, then calls createColumnBar once for each bar kind in a fixed order. Each call
 * picks the bar-arrangement layout, fills the bar-count and hoop records, registers them, and
 * returns their numbers through out parameters. Those numbers are then joined in a top combination
 * record (Db047) and, when any bottom number is set, a bottom record (Db048). Both records carry
 * SectionInf.AspEachSectionNo and the concrete number, so they can only be built after AddModel
 * has returned those numbers.
 */
using System;
using System.Linq;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using StbDataBase.NSXml.NSST_BRIDGE;
using AspDataBase.Model;

namespace StbSeq.Seq {
	/// <summary>
	/// Sequence step for RC column sections. It reads StbModel and SectionInf and writes everything
	/// it builds through ModelMng.AddModel.
	/// </summary>
	public class StbSeqCreateModelSectionColumnRC : StbSeqCreateModelAbst {
		/// <summary>
		/// Builds and registers every record for one RC column section. The result is the value
		/// returned by the last createColumnBar call.
		/// </summary>
		protected override bool onDo() {
			// The "as" cast gives null when StbModel is any other type, and the next line then
			// throws. This step therefore requires StbModel to be a StbSecColumn_RC.
			StbSecColumn_RC modelSecClmStb = StbModel as StbSecColumn_RC;

			//材料
			addConcreteMaterialModel(modelSecClmStb.Floor, modelSecClmStb.StrengthConcrete, AspModelAbst.TypeMember.Column);

			//コンクリート断面
			Db051_AspModelSectionColumnConcrete modelCore = new Db051_AspModelSectionColumnConcrete();
			// A rectangle stores Dx and Dy in base-line slots 0 and 1. A round section stores its
			// diameter in slot 0 and 0 in slot 1. Both sizes are truncated to int. If neither
			// shape is present, the base-line slots keep whatever the new record holds.
			StbSecConcreteClmRect clmRect = modelSecClmStb.Concrete.rectClm;
			StbSecConcreteClmRound clmRound = modelSecClmStb.Concrete.roundClm;
			if (clmRect != null) {
				modelCore.BaseLineArray[0] = (int)clmRect.Dx;
				modelCore.BaseLineArray[1] = (int)clmRect.Dy;
				modelCore.OppositLineArray[0] = 0;
				modelCore.OppositLineArray[1] = 0;
			}
			else if (clmRound != null) {
				modelCore.BaseLineArray[0] = (int)clmRound.Diameter;
				modelCore.BaseLineArray[1] = 0;
				modelCore.OppositLineArray[0] = 0;
				modelCore.OppositLineArray[1] = 0;
			}
			modelCore.PointStartArray[0] = 0;
			modelCore.PointStartArray[1] = 0;
			// The number returned here becomes ConcreteNo in both the top and the bottom
			// combination records.
			int nConcreteNo = ModelMng.AddModel(modelCore);

			//鉄筋断面(組み合わせ考えず、各々で配置可能とする)
			int nAxialBarNoTop1 = 0;
			int nAxialBarNoTop2 = 0;
			int nAxialBarNoBottom1 = 0;
			int nAxialBarNoBottom2 = 0;
			int nAxialBarNoTop1_2nd = 0;				//2段目がある場合
			int nAxialBarNoBottom1_2nd = 0;
			int nAxialBarNoTop2_2nd = 0;
			int nAxialBarNoBottom2_2nd = 0;
			int hoopBarNoTop = 0;
			int hoopBarNoBottom = 0;
			// The five calls each register their own records. Every call writes hoopBarNoTop and
			// hoopBarNoBottom, so only the hoop numbers from the last call (SubBar2nd) reach the
			// combination records.
			createColumnBar(modelSecClmStb, BarType.MainBar,
				out nAxialBarNoTop1, out nAxialBarNoBottom1, out hoopBarNoTop,out hoopBarNoBottom);
			createColumnBar(modelSecClmStb, BarType.SubBar,
				out nAxialBarNoTop2, out nAxialBarNoBottom2, out hoopBarNoTop, out hoopBarNoBottom);
			int nAxialBarNoTop3 = 0;
			int nAxialBarNoBottom3 = 0;
			createColumnBar(modelSecClmStb, BarType.AxisBar,
				out nAxialBarNoTop3, out nAxialBarNoBottom3, out hoopBarNoTop, out hoopBarNoBottom);
			createColumnBar(modelSecClmStb, BarType.MainBar2nd,
				out nAxialBarNoTop1_2nd, out nAxialBarNoBottom1_2nd, out hoopBarNoTop, out hoopBarNoBottom);
			// createColumnBar returns true on every path, so this value and the result of onDo are
			// true.
			bool retSubBar2nd = createColumnBar(modelSecClmStb, BarType.SubBar2nd,
				out nAxialBarNoTop2_2nd, out nAxialBarNoBottom2_2nd, out hoopBarNoTop, out hoopBarNoBottom);

			//断面組み合わせ1 : コンクリート、鉄筋_Top
			Db047_AspModelSectionColumn modelTop = new Db047_AspModelSectionColumn();
			// The top and bottom records share this section number. The number links them as the
			// two ends of one section.
			modelTop.No = SectionInf.AspEachSectionNo;
			modelTop.LayerNo = 0;
			modelTop.ConcreteNo = nConcreteNo;
			// First-layer slots are filled in call order: main in 0, sub in 1, axis in 2. A 0 in a
			// slot means that kind produced no bar record.
			modelTop.AxialBarNoArray[0] = nAxialBarNoTop1;
			modelTop.AxialBarNoArray[1] = nAxialBarNoTop2;
			modelTop.AxialBarNoArray[2] = nAxialBarNoTop3;
			modelTop.HoopBarNo = hoopBarNoTop;
			modelTop.DiaHoopNo = 0;
			modelTop.AssemblyNo = 0;
			modelTop.SteelNoArray[0] = 0;
			modelTop.SteelNoArray[1] = 0;
			// Slot 0 of the second-layer array stays 0 because no second-layer axis bar is built.
			// Main and sub second layers take slots 1 and 2.
			modelTop.AxialBarNoArray2[0] = 0;
			modelTop.AxialBarNoArray2[1] = nAxialBarNoTop1_2nd;
			modelTop.AxialBarNoArray2[2] = nAxialBarNoTop2_2nd;
			ModelMng.AddModel(modelTop);

			//断面組み合わせ２ : 鉄筋_Bottom
			if (nAxialBarNoBottom1 > 0 || nAxialBarNoBottom2 > 0 || nAxialBarNoBottom3 > 0 || hoopBarNoBottom > 0) {
				// This record is built only when at least one of the bottom main, sub, axis or
				// hoop numbers is positive. Bottom second-layer numbers are not part of that test,
				// so they alone never create the record.
				Db048_AspModelSectionColumn modDownBar = new Db048_AspModelSectionColumn();
				modDownBar.LayerNo = 0;
				modDownBar.No = SectionInf.AspEachSectionNo;
				modDownBar.ConcreteNo = nConcreteNo;
				modDownBar.AxialBarNoArray[0] = nAxialBarNoBottom1;
				modDownBar.AxialBarNoArray[1] = nAxialBarNoBottom2;
				modDownBar.AxialBarNoArray[2] = nAxialBarNoBottom3;
				modDownBar.HoopBarNo = hoopBarNoBottom;
				modDownBar.DiaHoopBarNo = 0;
				modDownBar.AxialBarNoArray2[0] = 0;
				modDownBar.AxialBarNoArray2[1] = nAxialBarNoBottom1_2nd;
				modDownBar.AxialBarNoArray2[2] = nAxialBarNoBottom2_2nd;
				ModelMng.AddModel(modDownBar);
			}
			// Returns true, because retSubBar2nd comes from createColumnBar, which never returns
			// anything else.
			return retSubBar2nd;
		}

		/// <summary>
		/// Each member's value plus one is written to the bar record's Type. MainBar gives 1,
		/// SubBar 2, AxisBar 3, MainBar2nd 5 and SubBar2nd 6. onDo never passes Sub3rdBar.
		/// </summary>
		enum BarType {
			MainBar = 0, SubBar, AxisBar, Sub3rdBar, MainBar2nd, SubBar2nd
		}
		/// <summary>
		/// Builds the bar record and the hoop record for one bar kind, at the top end and, for
		/// layouts with separate ends, at the bottom end. It registers whichever records qualify
		/// and returns their numbers. Each out parameter stays 0 when its record is not registered.
		/// </summary>
		private bool createColumnBar(StbSecColumn_RC modelSecClmStb, BarType enumTypeBar, out int nIdBarMainTop
				,out int nIdBarMainBottom, out int nIdHoopTop, out int nIdHoopBottom) {
			// Never reassigned, so both return points give true.
			bool isSubBarExist = true;
			nIdBarMainTop = 0;
			nIdBarMainBottom = 0;
			nIdHoopTop = 0;
			nIdHoopBottom = 0;

			Db052_AspModelSectionColumn barModelTop = new Db052_AspModelSectionColumn();
			Db052_AspModelSectionColumn barModelBottom = new Db052_AspModelSectionColumn();
			Db055_AspModelSectionHoop hoopModelTop = new Db055_AspModelSectionHoop();
			Db055_AspModelSectionHoop hoopModelBottom = new Db055_AspModelSectionHoop();

			StbLstBarColumn listBarColumn = modelSecClmStb.BarArrangement;
			StbSecRect_Column_Same collumn_Rect_Same = null;
			StbSecRect_Column_Not_Same collumn_Rect_Not_SameTop = null;
			StbSecRect_Column_Not_Same collumn_Rect_Not_SameBottom = null;
			StbSecCircle_Column_Same collumn_Round_Same = null;
			StbSecCircle_Column_Not_Same collumn_Round_Not_SameTop = null;
			StbSecCircle_Column_Not_Same collumn_Round_Not_SameBottom = null;
			// With no arrangement entries, the method returns before any material or record is
			// registered, and all four out numbers stay 0.
			if (listBarColumn.Count == 0) {
				return isSubBarExist;
			}

			int materialIdMain = 0, materialIdHoop = 0;
			// Material for the bars follows the bar kind. Sub and axis kinds register a material
			// only when their diameter is non-null; otherwise the bar record gets material number
			// 0. Sub3rdBar has no case and also gets 0.
			switch (enumTypeBar) {
				case BarType.MainBar:
				case BarType.MainBar2nd:
					materialIdMain = addBarMaterialModel(modelSecClmStb.DiameterBarMain, modelSecClmStb.StrengthBarMain, 1);
					break;
				case BarType.SubBar:
				case BarType.SubBar2nd:
					if (modelSecClmStb.DiameterBar2ndMain != null) {
						materialIdMain = addBarMaterialModel(modelSecClmStb.DiameterBar2ndMain, modelSecClmStb.StrengthBar2ndMain, 1);
					}
					break;
				case BarType.AxisBar:
					if (modelSecClmStb.DiameterAxial != null) {
						materialIdMain = addBarMaterialModel(modelSecClmStb.DiameterAxial, modelSecClmStb.StrengthAxial, 1);
					}
					break;
			}
			// The hoop material is registered on every call that gets past the empty check,
			// whatever the bar kind.
			materialIdHoop = addBarMaterialModel(modelSecClmStb.DiameterBarBand, modelSecClmStb.StrengthBarBand, 1);
			// Count is at least 1 here. A single entry means one arrangement for the whole column,
			// and two or more mean separate top and bottom entries.
			if (listBarColumn.Count <= 1) {
				// GetType compares exact types, so a subclass of these layout types matches no
				// branch. The method then registers only what the top-record checks below allow.
				if (listBarColumn[0].GetType() == typeof(StbSecRect_Column_Same)) {
					collumn_Rect_Same = (StbSecRect_Column_Same)listBarColumn[0];
				}
				else if (listBarColumn[0].GetType() == typeof(StbSecCircle_Column_Same)) {
					collumn_Round_Same = (StbSecCircle_Column_Same)listBarColumn[0];
				}
			}
			else {
				// Only the first two entries are read. The second entry is cast to the first one's
				// type, so a mismatch there throws InvalidCastException. The first entry's
				// Position decides which one is the top; any value other than TOP makes entry 1
				// the top. Both variables of a pair are always set together.
				if (listBarColumn[0].GetType() == typeof(StbSecRect_Column_Not_Same)) {
					if (((StbSecRect_Column_Not_Same)listBarColumn[0]).Position == StbSecRect_Column_Not_Same.EnumPosClmRect.TOP) {
						collumn_Rect_Not_SameTop = (StbSecRect_Column_Not_Same)listBarColumn[0];
						collumn_Rect_Not_SameBottom = (StbSecRect_Column_Not_Same)listBarColumn[1];
					}
					else {
						collumn_Rect_Not_SameTop = (StbSecRect_Column_Not_Same)listBarColumn[1];
						collumn_Rect_Not_SameBottom = (StbSecRect_Column_Not_Same)listBarColumn[0];
					}
				}
				else if (listBarColumn[0].GetType() == typeof(StbSecCircle_Column_Not_Same)) {
					if (((StbSecCircle_Column_Not_Same)listBarColumn[0]).Position == StbSecCircle_Column_Not_Same.EnumPosClmRound.TOP) {
						collumn_Round_Not_SameTop = (StbSecCircle_Column_Not_Same)listBarColumn[0];
						collumn_Round_Not_SameBottom = (StbSecCircle_Column_Not_Same)listBarColumn[1];
					}
					else {
						collumn_Round_Not_SameTop = (StbSecCircle_Column_Not_Same)listBarColumn[1];
						collumn_Round_Not_SameBottom = (StbSecCircle_Column_Not_Same)listBarColumn[0];
					}
				}
			}

			//伏図結果
			barModelTop.Type = ((int)enumTypeBar)+1;
			// Type is written to both records before the layout is known. For example, AxisBar
			// (value 2) gives Type 3.
			barModelBottom.Type = ((int)enumTypeBar)+1;
			// Single-arrangement rectangle: only the top records are filled, and the bottom
			// records are never registered for this layout. X counts go in slot 0 and Y counts in
			// slot 2, with slots 1 and 3 cleared.
			if (collumn_Rect_Same != null) {
				switch (enumTypeBar) {
					case BarType.MainBar:
						barModelTop.BarCountArray[0] = collumn_Rect_Same.MainTop1stXCount;
						barModelTop.BarCountArray[1] = 0;
						barModelTop.BarCountArray[2] = collumn_Rect_Same.MainTop1stYCount;
						barModelTop.BarCountArray[3] = 0;
						break;
					case BarType.SubBar:
						barModelTop.BarCountArray[0] = collumn_Rect_Same.SubMainTop1stXCount;
						barModelTop.BarCountArray[1] = 0;
						barModelTop.BarCountArray[2] = collumn_Rect_Same.SubMainTop1stYCount;
						barModelTop.BarCountArray[3] = 0;
						break;
					case BarType.AxisBar:
						int axialOtherSideMax = 0;
						if (collumn_Rect_Same.AxisCount > 0) {
							//一段目のみ作る;
							axialOtherSideMax = (collumn_Rect_Same.AxisCount + 4) / 4;
						}
						// Axis bars are spread evenly by integer division, one row only. AxisCount
						// 4 gives (4+4)/4 = 2 per side, AxisCount 6 gives 2, and AxisCount 8 gives
						// 3. A count of 0 leaves 0 in both slots.
						barModelTop.BarCountArray[0] = axialOtherSideMax;
						barModelTop.BarCountArray[1] = 0;
						barModelTop.BarCountArray[2] = axialOtherSideMax;
						barModelTop.BarCountArray[3] = 0;
						break;
					case BarType.MainBar2nd:
						barModelTop.BarCountArray[0] = collumn_Rect_Same.MainTop2ndXCount;	//上端筋主筋2段目Xコーナー外筋径本数
						barModelTop.BarCountArray[1] = 0;
						barModelTop.BarCountArray[2] = collumn_Rect_Same.MainTop2ndYCount;
						barModelTop.BarCountArray[3] = 0;
						break;
					case BarType.SubBar2nd:
						barModelTop.BarCountArray[0] = collumn_Rect_Same.SubMainTop2ndXCount;
						barModelTop.BarCountArray[1] = 0;
						barModelTop.BarCountArray[2] = collumn_Rect_Same.SubMainTop2ndYCount;
						barModelTop.BarCountArray[3] = 0;
						break;
				}
				// Hoop counts are filled only when both directions have more than one leg. Slot 0
				// is the fixed outer pair, and slots 1 and 2 hold the extra legs. For example,
				// BandCountX 4 and BandCountY 3 give 2, 2, 1. The pitch is truncated to int.
				if (collumn_Rect_Same.BandCountX > 1 && collumn_Rect_Same.BandCountY > 1) {
					hoopModelTop.BarCountArray[0] = 2;
					hoopModelTop.BarCountArray[1] = collumn_Rect_Same.BandCountX - 2;
					hoopModelTop.BarCountArray[2] = collumn_Rect_Same.BandCountY - 2;
					hoopModelTop.Pitch = (int)collumn_Rect_Same.BandPitch;
				}
				barModelTop.MaterialNo = materialIdMain;
				hoopModelTop.BarMaterialNo = materialIdHoop;

				// Corner kinds set near-bar flags by slot, laid out as the covers are (X in 0 and 2,
				// Y in 1 and 3): DIR_X sets 0 and 2, DIR_Y sets 1 and 3, and DIR_XY sets all four.
				// Any other kind leaves all flags unset.
				switch (modelSecClmStb.CornerBarKind) {
					case StbSecColumn_RC.EnumKindBarCorner.DIR_Y:
						barModelTop.ExistRebarNearArray[1] = 1;
						barModelTop.ExistRebarNearArray[3] = 1;
						break;
					case StbSecColumn_RC.EnumKindBarCorner.DIR_X:
						barModelTop.ExistRebarNearArray[0] = 1;
						barModelTop.ExistRebarNearArray[2] = 1;
						break;
					case StbSecColumn_RC.EnumKindBarCorner.DIR_XY:
						barModelTop.ExistRebarNearArray[0] = 1;
						barModelTop.ExistRebarNearArray[1] = 1;
						barModelTop.ExistRebarNearArray[2] = 1;
						barModelTop.ExistRebarNearArray[3] = 1;
						break;
				}

				// Axis bars skip covers and positions, so their record keeps the constructor's
				// values. For the other kinds, each cover is the source depth times 10, truncated;
				// a depth of 4.06 gives 40.
				if (enumTypeBar != BarType.AxisBar) {
					barModelTop.CoverArray[0] = (int)(modelSecClmStb.StartCoverDepthX * 10);
					barModelTop.CoverArray[1] = (int)(modelSecClmStb.StartCoverDepthY * 10);
					barModelTop.CoverArray[2] = (int)(modelSecClmStb.StartCoverDepthX * 10);
					barModelTop.CoverArray[3] = (int)(modelSecClmStb.StartCoverDepthY * 10);
					barModelTop.PosRebarArray[0] = 0;
					barModelTop.PosRebarArray[1] = 0;
					barModelTop.PosRebarArray[2] = 0;
					barModelTop.PosRebarArray[3] = 0;
				}
			}
			else if (collumn_Rect_Not_SameTop != null || collumn_Rect_Not_SameBottom != null) {
				// Rectangle with separate ends: each end's counts come from its own entry. An end
				// with a null entry keeps the values the new record was created with.
				switch (enumTypeBar) {
					case BarType.MainBar:
						if (collumn_Rect_Not_SameTop != null) {
							barModelTop.BarCountArray[0] = collumn_Rect_Not_SameTop.MainTop1stXCount;
							barModelTop.BarCountArray[1] = 0;
							barModelTop.BarCountArray[2] = collumn_Rect_Not_SameTop.MainTop1stYCount;
							barModelTop.BarCountArray[3] = 0;
						}
						if (collumn_Rect_Not_SameBottom != null) {
							barModelBottom.BarCountArray[0] = collumn_Rect_Not_SameBottom.MainTop1stXCount;
							barModelBottom.BarCountArray[1] = 0;
							barModelBottom.BarCountArray[2] = collumn_Rect_Not_SameBottom.MainTop1stYCount;
							barModelBottom.BarCountArray[3] = 0;
						}
						break;
					case BarType.SubBar:
						if (collumn_Rect_Not_SameTop != null) {
							barModelTop.BarCountArray[0] = collumn_Rect_Not_SameTop.SubMainTop1stXCount;
							barModelTop.BarCountArray[1] = 0;
							barModelTop.BarCountArray[2] = collumn_Rect_Not_SameTop.SubMainTop1stYCount;
							barModelTop.BarCountArray[3] = 0;
						}
						if (collumn_Rect_Not_SameBottom != null) {
							barModelBottom.BarCountArray[0] = collumn_Rect_Not_SameBottom.SubMainTop1stXCount;
							barModelBottom.BarCountArray[1] = 0;
							barModelBottom.BarCountArray[2] = collumn_Rect_Not_SameBottom.SubMainTop1stYCount;
							barModelBottom.BarCountArray[3] = 0;
						}
						break;
					case BarType.AxisBar:
						int axialOtherSideMax = 0;
						if (collumn_Rect_Not_SameTop != null && collumn_Rect_Not_SameTop.AxisCount > 0) {
							//一段目のみ作る;
							axialOtherSideMax = (collumn_Rect_Not_SameTop.AxisCount + 4) / 4;
							barModelTop.BarCountArray[0] = axialOtherSideMax;
							barModelTop.BarCountArray[1] = 0;
							barModelTop.BarCountArray[2] = axialOtherSideMax;
							barModelTop.BarCountArray[3] = 0;
						}
						if (collumn_Rect_Not_SameBottom != null && collumn_Rect_Not_SameBottom.AxisCount > 0) {
							// The bottom axis count uses the same (AxisCount + 4) / 4 rule,
							// applied to the bottom entry's own AxisCount.
							axialOtherSideMax = (collumn_Rect_Not_SameBottom.AxisCount + 4) / 4;
							barModelBottom.BarCountArray[0] = axialOtherSideMax;
							barModelBottom.BarCountArray[1] = 0;
							barModelBottom.BarCountArray[2] = axialOtherSideMax;
							barModelBottom.BarCountArray[3] = 0;
						}
						break;
					case BarType.MainBar2nd:
						if (collumn_Rect_Not_SameTop != null) {
							barModelTop.BarCountArray[0] = collumn_Rect_Not_SameTop.MainTop2ndXCount;	//上端筋主筋2段目Xコーナー外筋径本数
							barModelTop.BarCountArray[1] = 0;
							barModelTop.BarCountArray[2] = collumn_Rect_Not_SameTop.MainTop2ndYCount;
							barModelTop.BarCountArray[3] = 0;
						}
						if (collumn_Rect_Not_SameBottom != null) {
							barModelBottom.BarCountArray[0] = collumn_Rect_Not_SameBottom.MainTop2ndXCount;
							barModelBottom.BarCountArray[1] = 0;
							barModelBottom.BarCountArray[2] = collumn_Rect_Not_SameBottom.MainTop2ndYCount;
							barModelBottom.BarCountArray[3] = 0;
						}
						break;
					case BarType.SubBar2nd:
						if (collumn_Rect_Not_SameTop != null) {
							barModelTop.BarCountArray[0] = collumn_Rect_Not_SameTop.SubMainTop2ndXCount;
							barModelTop.BarCountArray[1] = 0;
							barModelTop.BarCountArray[2] = collumn_Rect_Not_SameTop.SubMainTop2ndYCount;
							barModelTop.BarCountArray[3] = 0;
						}
						if (collumn_Rect_Not_SameBottom != null) {
							barModelBottom.BarCountArray[0] = collumn_Rect_Not_SameBottom.SubMainTop2ndXCount;
							barModelBottom.BarCountArray[1] = 0;
							barModelBottom.BarCountArray[2] = collumn_Rect_Not_SameBottom.SubMainTop2ndYCount;
							barModelBottom.BarCountArray[3] = 0;
						}
						break;
				}
				// Each end gets its hoop counts only when its own entry has more than one leg in
				// both directions, using the same 2 / X-2 / Y-2 split as the single-arrangement
				// case.
				if (collumn_Rect_Not_SameTop != null && collumn_Rect_Not_SameTop.BandCountX > 1 && collumn_Rect_Not_SameTop.BandCountY > 1) {
					hoopModelTop.BarCountArray[0] = 2;
					hoopModelTop.BarCountArray[1] = collumn_Rect_Not_SameTop.BandCountX - 2;
					hoopModelTop.BarCountArray[2] = collumn_Rect_Not_SameTop.BandCountY - 2;
					hoopModelTop.Pitch = (int)collumn_Rect_Not_SameTop.BandPitch;
				}
				if (collumn_Rect_Not_SameBottom != null && collumn_Rect_Not_SameBottom.BandCountX > 1 && collumn_Rect_Not_SameBottom.BandCountY > 1) {
					hoopModelBottom.BarCountArray[0] = 2;
					hoopModelBottom.BarCountArray[1] = collumn_Rect_Not_SameBottom.BandCountX - 2;
					hoopModelBottom.BarCountArray[2] = collumn_Rect_Not_SameBottom.BandCountY - 2;
					hoopModelBottom.Pitch = (int)collumn_Rect_Not_SameBottom.BandPitch;
				}
				barModelTop.MaterialNo = materialIdMain;
				barModelBottom.MaterialNo = materialIdMain;
				hoopModelTop.BarMaterialNo = materialIdHoop;
				hoopModelBottom.BarMaterialNo = materialIdHoop;

				// Corner flags come from the section, not the entry, so both ends get the same
				// flags.
				switch (modelSecClmStb.CornerBarKind) {
					case StbSecColumn_RC.EnumKindBarCorner.DIR_Y:
						barModelTop.ExistRebarNearArray[1] = 1;
						barModelTop.ExistRebarNearArray[3] = 1;
						barModelBottom.ExistRebarNearArray[1] = 1;
						barModelBottom.ExistRebarNearArray[3] = 1;
						break;
					case StbSecColumn_RC.EnumKindBarCorner.DIR_X:
						barModelTop.ExistRebarNearArray[0] = 1;
						barModelTop.ExistRebarNearArray[2] = 1;
						barModelBottom.ExistRebarNearArray[0] = 1;
						barModelBottom.ExistRebarNearArray[2] = 1;
						break;
					case StbSecColumn_RC.EnumKindBarCorner.DIR_XY:
						barModelTop.ExistRebarNearArray[0] = 1;
						barModelTop.ExistRebarNearArray[1] = 1;
						barModelTop.ExistRebarNearArray[2] = 1;
						barModelTop.ExistRebarNearArray[3] = 1;
						barModelBottom.ExistRebarNearArray[0] = 1;
						barModelBottom.ExistRebarNearArray[1] = 1;
						barModelBottom.ExistRebarNearArray[2] = 1;
						barModelBottom.ExistRebarNearArray[3] = 1;
						break;
				}
				if (enumTypeBar != BarType.AxisBar) {
					barModelTop.CoverArray[0] = (int)(modelSecClmStb.StartCoverDepthX * 10);
					barModelTop.CoverArray[1] = (int)(modelSecClmStb.StartCoverDepthY * 10);
					barModelTop.CoverArray[2] = (int)(modelSecClmStb.StartCoverDepthX * 10);
					barModelTop.CoverArray[3] = (int)(modelSecClmStb.StartCoverDepthY * 10);
					barModelBottom.CoverArray[0] = (int)(modelSecClmStb.StartCoverDepthX * 10);
					barModelBottom.CoverArray[1] = (int)(modelSecClmStb.StartCoverDepthY * 10);
					barModelBottom.CoverArray[2] = (int)(modelSecClmStb.StartCoverDepthX * 10);
					barModelBottom.CoverArray[3] = (int)(modelSecClmStb.StartCoverDepthY * 10);
					barModelTop.PosRebarArray[0] = 0;
					barModelTop.PosRebarArray[1] = 0;
					barModelTop.PosRebarArray[2] = 0;
					barModelTop.PosRebarArray[3] = 0;
					barModelBottom.PosRebarArray[0] = 0;
					barModelBottom.PosRebarArray[1] = 0;
					barModelBottom.PosRebarArray[2] = 0;
					barModelBottom.PosRebarArray[3] = 0;
				}
			}
			else if (collumn_Round_Same != null) {
				// Single-arrangement round section: bottom counts are filled here but never
				// registered, because bottom registration needs a separate-ends layout. MainBar2nd
				// has no case, so its counts keep the record's initial values.
				switch (enumTypeBar) {
					case BarType.MainBar:
						// A round section has a single ring of bars, so only slot 0 of the count
						// array is used.
						barModelTop.BarCountArray[0] = collumn_Round_Same.MainCount;
						barModelTop.BarCountArray[1] = 0;
						barModelTop.BarCountArray[2] = 0;
						barModelTop.BarCountArray[3] = 0;
						barModelBottom.BarCountArray[0] = collumn_Round_Same.MainCount;
						barModelBottom.BarCountArray[1] = 0;
						barModelBottom.BarCountArray[2] = 0;
						barModelBottom.BarCountArray[3] = 0;
						break;
					case BarType.SubBar:
					case BarType.SubBar2nd:
						// A round section has no sub bars, so the sub kinds clear all count slots.
						// With zero counts no bar record is registered, and the out number stays
						// 0.
						barModelTop.BarCountArray[0] = 0;
						barModelTop.BarCountArray[1] = 0;
						barModelTop.BarCountArray[2] = 0;
						barModelTop.BarCountArray[3] = 0;
						barModelBottom.BarCountArray[0] = 0;
						barModelBottom.BarCountArray[1] = 0;
						barModelBottom.BarCountArray[2] = 0;
						barModelBottom.BarCountArray[3] = 0;
						break;
					case BarType.AxisBar:
						barModelTop.BarCountArray[0] = collumn_Round_Same.AxisCount;
						barModelTop.BarCountArray[1] = 0;
						barModelTop.BarCountArray[2] = 0;
						barModelTop.BarCountArray[3] = 0;
						barModelBottom.BarCountArray[0] = collumn_Round_Same.AxisCount;
						barModelBottom.BarCountArray[1] = 0;
						barModelBottom.BarCountArray[2] = 0;
						barModelBottom.BarCountArray[3] = 0;
						break;
				}
				// Unlike the rectangle branches, the round hoop is filled without a leg-count
				// check. BandCount goes into slot 1 and slot 2 stays 0.
				hoopModelTop.BarCountArray[0] = 2;
				hoopModelTop.BarCountArray[1] = collumn_Round_Same.BandCount;
				hoopModelTop.BarCountArray[2] = 0;
				hoopModelTop.Pitch = (int)collumn_Round_Same.BandPitch;
				barModelTop.MaterialNo = materialIdMain;
				hoopModelTop.BarMaterialNo = materialIdHoop;

				switch (modelSecClmStb.CornerBarKind) {
					case StbSecColumn_RC.EnumKindBarCorner.DIR_Y:
						barModelTop.ExistRebarNearArray[1] = 1;
						barModelTop.ExistRebarNearArray[3] = 1;
						break;
					case StbSecColumn_RC.EnumKindBarCorner.DIR_X:
						barModelTop.ExistRebarNearArray[0] = 1;
						barModelTop.ExistRebarNearArray[2] = 1;
						break;
					case StbSecColumn_RC.EnumKindBarCorner.DIR_XY:
						barModelTop.ExistRebarNearArray[0] = 1;
						barModelTop.ExistRebarNearArray[1] = 1;
						barModelTop.ExistRebarNearArray[2] = 1;
						barModelTop.ExistRebarNearArray[3] = 1;
						break;
				}
				if (enumTypeBar != BarType.AxisBar) {
					barModelTop.CoverArray[0] = (int)(modelSecClmStb.StartCoverDepthX * 10);
					barModelTop.CoverArray[1] = (int)(modelSecClmStb.StartCoverDepthY * 10);
					barModelTop.CoverArray[2] = (int)(modelSecClmStb.StartCoverDepthX * 10);
					barModelTop.CoverArray[3] = (int)(modelSecClmStb.StartCoverDepthY * 10);
					barModelTop.PosRebarArray[0] = 0;
					barModelTop.PosRebarArray[1] = 0;
					barModelTop.PosRebarArray[2] = 0;
					barModelTop.PosRebarArray[3] = 0;
				}
			}
			else if (collumn_Round_Not_SameTop != null) {
				// For the round layout with separate ends, the top and bottom bar counts and hoops
				// come from their own entries.
				switch (enumTypeBar) {
					case BarType.MainBar:
						barModelTop.BarCountArray[0] = collumn_Round_Not_SameTop.MainCount;
						barModelTop.BarCountArray[1] = 0;
						barModelTop.BarCountArray[2] = 0;
						barModelTop.BarCountArray[3] = 0;
						// The bottom entry is dereferenced without a null check. This relies on
						// the selection above, which sets the round top and bottom entries
						// together.
						barModelBottom.BarCountArray[0] = collumn_Round_Not_SameBottom.MainCount;
						barModelBottom.BarCountArray[1] = 0;
						barModelBottom.BarCountArray[2] = 0;
						barModelBottom.BarCountArray[3] = 0;
						break;
					case BarType.SubBar:
					case BarType.SubBar2nd:
						barModelTop.BarCountArray[0] = 0;
						barModelTop.BarCountArray[1] = 0;
						barModelTop.BarCountArray[2] = 0;
						barModelTop.BarCountArray[3] = 0;
						barModelBottom.BarCountArray[0] = 0;
						barModelBottom.BarCountArray[1] = 0;
						barModelBottom.BarCountArray[2] = 0;
						barModelBottom.BarCountArray[3] = 0;
						break;
					case BarType.AxisBar:
						barModelTop.BarCountArray[0] = collumn_Round_Not_SameTop.AxisCount;
						barModelTop.BarCountArray[1] = 0;
						barModelTop.BarCountArray[2] = 0;
						barModelTop.BarCountArray[3] = 0;
						barModelBottom.BarCountArray[0] = collumn_Round_Not_SameBottom.AxisCount;
						barModelBottom.BarCountArray[1] = 0;
						barModelBottom.BarCountArray[2] = 0;
						barModelBottom.BarCountArray[3] = 0;
						break;
				}
				// Each end's hoop takes BandCount and the truncated pitch from its own entry.
				hoopModelTop.BarCountArray[0] = 2;
				hoopModelTop.BarCountArray[1] = collumn_Round_Not_SameTop.BandCount;
				hoopModelTop.BarCountArray[2] = 0;
				hoopModelTop.Pitch = (int)collumn_Round_Not_SameTop.BandPitch;
				hoopModelBottom.BarCountArray[0] = 2;
				hoopModelBottom.BarCountArray[1] = collumn_Round_Not_SameBottom.BandCount;
				hoopModelBottom.BarCountArray[2] = 0;
				hoopModelBottom.Pitch = (int)collumn_Round_Not_SameBottom.BandPitch;
				barModelTop.MaterialNo = materialIdMain;
				barModelBottom.MaterialNo = materialIdMain;
				hoopModelTop.BarMaterialNo = materialIdHoop;
				hoopModelBottom.BarMaterialNo = materialIdHoop;

				switch (modelSecClmStb.CornerBarKind) {
					case StbSecColumn_RC.EnumKindBarCorner.DIR_Y:
						barModelTop.ExistRebarNearArray[1] = 1;
						barModelTop.ExistRebarNearArray[3] = 1;
						barModelBottom.ExistRebarNearArray[1] = 1;
						barModelBottom.ExistRebarNearArray[3] = 1;
						break;
					case StbSecColumn_RC.EnumKindBarCorner.DIR_X:
						barModelTop.ExistRebarNearArray[0] = 1;
						barModelTop.ExistRebarNearArray[2] = 1;
						barModelBottom.ExistRebarNearArray[0] = 1;
						barModelBottom.ExistRebarNearArray[2] = 1;
						break;
					case StbSecColumn_RC.EnumKindBarCorner.DIR_XY:
						barModelTop.ExistRebarNearArray[0] = 1;
						barModelTop.ExistRebarNearArray[1] = 1;
						barModelTop.ExistRebarNearArray[2] = 1;
						barModelTop.ExistRebarNearArray[3] = 1;
						barModelBottom.ExistRebarNearArray[0] = 1;
						barModelBottom.ExistRebarNearArray[1] = 1;
						barModelBottom.ExistRebarNearArray[2] = 1;
						barModelBottom.ExistRebarNearArray[3] = 1;
						break;
				}
				if (enumTypeBar != BarType.AxisBar) {
					barModelTop.CoverArray[0] = (int)(modelSecClmStb.StartCoverDepthX * 10);
					barModelTop.CoverArray[1] = (int)(modelSecClmStb.StartCoverDepthY * 10);
					barModelTop.CoverArray[2] = (int)(modelSecClmStb.StartCoverDepthX * 10);
					barModelTop.CoverArray[3] = (int)(modelSecClmStb.StartCoverDepthY * 10);
					barModelBottom.CoverArray[0] = (int)(modelSecClmStb.StartCoverDepthX * 10);
					barModelBottom.CoverArray[1] = (int)(modelSecClmStb.StartCoverDepthY * 10);
					barModelBottom.CoverArray[2] = (int)(modelSecClmStb.StartCoverDepthX * 10);
					barModelBottom.CoverArray[3] = (int)(modelSecClmStb.StartCoverDepthY * 10);
					barModelTop.PosRebarArray[0] = 0;
					barModelTop.PosRebarArray[1] = 0;
					barModelTop.PosRebarArray[2] = 0;
					barModelTop.PosRebarArray[3] = 0;
					barModelBottom.PosRebarArray[0] = 0;
					barModelBottom.PosRebarArray[1] = 0;
					barModelBottom.PosRebarArray[2] = 0;
					barModelBottom.PosRebarArray[3] = 0;
				}
			}

			//断面グローバル登録
			if (barModelTop.BarCountArray[0] > 0 || barModelTop.BarCountArray[1] > 0 || barModelTop.BarCountArray[2] > 0 || barModelTop.BarCountArray[3] > 0) {
				// A bar record is registered only when at least one count slot is positive. A kind
				// with no bars therefore returns 0 instead of a record number.
				nIdBarMainTop = ModelMng.AddModel(barModelTop);
			}
			// Bottom bar and hoop records are registered only for the layouts with separate top
			// and bottom entries. For every other layout, the bottom numbers stay 0.
			if (collumn_Rect_Not_SameBottom != null || collumn_Round_Not_SameBottom != null) {
				if (barModelBottom.BarCountArray[0] > 0 || barModelBottom.BarCountArray[1] > 0 || barModelBottom.BarCountArray[2] > 0 || barModelBottom.BarCountArray[3] > 0) {
					nIdBarMainBottom = ModelMng.AddModel(barModelBottom);
				}
			}
			// This test skips the hoop only when slot 1 or 2 is negative. A rectangle with
			// BandCountX of 1 or less leaves the slots as constructed, and the hoop is still
			// registered unless those values are negative.
			if (hoopModelTop.BarCountArray[1] >= 0 && hoopModelTop.BarCountArray[2] >= 0) {
				nIdHoopTop = ModelMng.AddModel(hoopModelTop);
			}
			// Same condition as the bottom bar record: a bottom hoop is registered only for the
			// layouts with separate top and bottom entries.
			if ((collumn_Rect_Not_SameBottom != null || collumn_Round_Not_SameBottom != null) && hoopModelBottom.BarCountArray[1] >= 0 && hoopModelBottom.BarCountArray[2] >= 0) {
				nIdHoopBottom = ModelMng.AddModel(hoopModelBottom);
			}
			// Returns true. The numbers reach the caller only through the out parameters.
			return isSubBarExist;
		}
	}
}
