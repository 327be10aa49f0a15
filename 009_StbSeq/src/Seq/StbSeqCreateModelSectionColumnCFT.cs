using System.Linq;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using AspDataBase.Model;

namespace StbSeq.Seq {
	/// <summary>
	/// Turns one concrete-filled steel tube column section into analysis records: the steel
	/// column's records, with a concrete figure (the tube's outline) in its combination record and
	/// no bars, which is what marks the column as CFT.
	/// </summary>
	public class StbSeqCreateModelSectionColumnCFT : StbSeqCreateModelAbst {
		protected override bool onDo() {
			StbSecColumn_CFT modelSecClmStb = StbModel as StbSecColumn_CFT;

			//鉄骨 : S柱の変換に渡す
			StbSecColumn_S modelSecClmS = new StbSecColumn_S { Id = modelSecClmStb.Id, Name = modelSecClmStb.Name, Floor = modelSecClmStb.Floor, ColumnKind = modelSecClmStb.ColumnKind };
			modelSecClmS.Steel.AddRange(modelSecClmStb.Steel);
			StbSeqCreateModelSectionColumnS seqS = new StbSeqCreateModelSectionColumnS();
			seqS.ModelMng = ModelMng;
			seqS.SectionInf = SectionInf;
			seqS.StbModel = modelSecClmS;
			bool bRet = seqS.Do();

			//充填コンクリート : 材料(強度がある場合)と鋼管の外形。Hが0の鋼管は径の円形
			if (modelSecClmStb.ConcreteStrength != null) {
				addConcreteMaterialModel(modelSecClmStb.Floor, modelSecClmStb.ConcreteStrength, AspModelAbst.TypeMember.Column);
			}
			Db047_AspModelSectionColumn modelTop = ModelMng.ModelList.OfType<Db047_AspModelSectionColumn>().Last(model => model.No == SectionInf.AspEachSectionNo);
			Db059_AspModelSectionColumnSteel modelSteel = ModelMng.ModelList.OfType<Db059_AspModelSectionColumnSteel>().First(model => model.No == modelTop.SteelNoArray[0]);
			Db051_AspModelSectionColumnConcrete modelCore = new Db051_AspModelSectionColumnConcrete();
			modelCore.BaseLineArray[0] = modelSteel.H == 0 ? modelSteel.B : modelSteel.H;
			modelCore.BaseLineArray[1] = modelSteel.H == 0 ? 0 : modelSteel.B;
			modelTop.ConcreteNo = ModelMng.AddModel(modelCore);
			return bRet;
		}
	}
}
