using System.Linq;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using AspDataBase.Model;

namespace StbSeq.Seq {
	/// <summary>
	/// Turns one steel-reinforced concrete column section into analysis records: the RC column's
	/// records for its figure and bars, with the steel shapes in the steel slots of the RC column's
	/// combination record. A BOTTOM steel goes to a Db049 record, as for a steel column.
	/// </summary>
	public class StbSeqCreateModelSectionColumnSRC : StbSeqCreateModelAbst {
		protected override bool onDo() {
			StbSecColumn_SRC modelSecClmStb = StbModel as StbSecColumn_SRC;

			//RC部 : RC柱の変換に渡す
			StbSecColumn_RC modelSecClmRC = new StbSecColumn_RC {
				Id = modelSecClmStb.Id, Name = modelSecClmStb.Name, Floor = modelSecClmStb.Floor, ColumnKind = modelSecClmStb.ColumnKind,
				StartCoverDepthX = modelSecClmStb.StartCoverDepthX, StartCoverDepthY = modelSecClmStb.StartCoverDepthY,
				EndCoverDepthX = modelSecClmStb.EndCoverDepthX, EndCoverDepthY = modelSecClmStb.EndCoverDepthY,
				CornerBarKind = (StbSecColumn_RC.EnumKindBarCorner)modelSecClmStb.CornerBarKind, BarInterval = modelSecClmStb.BarInterval,
				DiameterBarMain = modelSecClmStb.DiameterMain, StrengthBarMain = modelSecClmStb.StrengthMain,
				DiameterBar2ndMain = modelSecClmStb.DiameterBar2ndMain, StrengthBar2ndMain = modelSecClmStb.StrengthBar2ndMain,
				DiameterBarBand = modelSecClmStb.DiameterBarBand, StrengthBarBand = modelSecClmStb.StrengthBarBand,
				DiameterBarSpacing = modelSecClmStb.DiameterBarSpacing, StrengthBarSpacing = modelSecClmStb.StrengthBarSpacing,
				StrengthConcrete = modelSecClmStb.StrengthConcrete, Concrete = modelSecClmStb.Concrete };
			modelSecClmRC.BarArrangement.AddRange(modelSecClmStb.BarArrangement);
			StbSeqCreateModelSectionColumnRC seqRC = new StbSeqCreateModelSectionColumnRC();
			seqRC.ModelMng = ModelMng;
			seqRC.SectionInf = SectionInf;
			seqRC.StbModel = modelSecClmRC;
			bool bRet = seqRC.Do();

			//鉄骨 : 十字形・T形は2本目を2番目の欄に
			Db047_AspModelSectionColumn modelTop = ModelMng.ModelList.OfType<Db047_AspModelSectionColumn>().Last(model => model.No == SectionInf.AspEachSectionNo);
			foreach (StbSecSteelColumn_SRC modelSecSteel in modelSecClmStb.Steel) {
				Db049_AspModelSectionColumn modelBottom = new Db049_AspModelSectionColumn();
				int[] aryNoSteel = modelSecSteel.Position == StbSecSteelColumn_SRC.EnumPosClmSRCSteel.BOTTOM ? modelBottom.SteelNoArray : modelTop.SteelNoArray;
				switch (modelSecSteel.BuildUpShape) {
					case StbSecSteelColumn_SRC.EnumShape.H:
						aryNoSteel[0] = addSteelColumnSectionModel(modelSecSteel.ShapeH.Fig, modelSecSteel.ShapeH.StrengthMain, modelSecSteel.ShapeH.StrengthWeb);
						break;
					case StbSecSteelColumn_SRC.EnumShape.BOX:
						aryNoSteel[0] = addSteelColumnSectionModel(modelSecSteel.ShapeBox.Shape, modelSecSteel.ShapeBox.MainStrength, modelSecSteel.ShapeBox.WebStrength);
						break;
					case StbSecSteelColumn_SRC.EnumShape.PIPE:
						aryNoSteel[0] = addSteelColumnSectionModel(modelSecSteel.ShapePipe.Fig, modelSecSteel.ShapePipe.MainStrength, modelSecSteel.ShapePipe.MainStrength);
						break;
					case StbSecSteelColumn_SRC.EnumShape.CROSS:
						aryNoSteel[0] = addSteelColumnSectionModel(modelSecSteel.ShapeCross.StlFigX, modelSecSteel.ShapeCross.MainStrengthX, modelSecSteel.ShapeCross.WebStrengthX);
						aryNoSteel[1] = addSteelColumnSectionModel(modelSecSteel.ShapeCross.StlFigY, modelSecSteel.ShapeCross.MainStrengthY, modelSecSteel.ShapeCross.WebStrengthY);
						break;
					case StbSecSteelColumn_SRC.EnumShape.T:
						aryNoSteel[0] = addSteelColumnSectionModel(modelSecSteel.ShapeT.FigH, modelSecSteel.ShapeT.MainStrengthH, modelSecSteel.ShapeT.WebStrengthH);
						aryNoSteel[1] = addSteelColumnSectionModel(modelSecSteel.ShapeT.FigT, modelSecSteel.ShapeT.MainStrengthT, modelSecSteel.ShapeT.WebStrengthT);
						break;
				}
				if (aryNoSteel == modelBottom.SteelNoArray) {
					modelBottom.LayerNo = 0;
					modelBottom.No = SectionInf.AspEachSectionNo;
					ModelMng.AddModel(modelBottom);
				}
			}
			return bRet;
		}
	}
}
