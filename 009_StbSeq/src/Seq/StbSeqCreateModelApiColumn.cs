/*
 * Writes one Db113 API column record for an STB column. It encodes the section reference from
 * SectionInf, the rotation, and the foot and top node coordinates and offsets. Before building the
 * record, it checks which Db048 and Db049 column-section records already use this section number,
 * so that it can choose a record offset that does not collide with them.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using StbSeq.Model;
using StbSeq.Seq;
using static TalnoVo.KsGeo;

namespace StbSeq.Seq
{
  /// <summary>
  /// ASP入力データの柱リストモデルの作成の作成会クラス
  /// </summary>
  public class StbSeqCreateModelApiColumn : StbSeqCreateModelAbst
  {
    /// <summary>
    /// レコード番号(既存の断面と重ならないように)
    /// </summary>
    private readonly int s_nNoRec = 047;

    /// <summary>
    /// 作成
    /// </summary>
    /// <returns>true: 成功、false: 失敗</returns>
    protected override bool onDo()
    {
      bool bRet = true;

      var modelStb = StbModel as StbColumn;
      if (modelStb == null)
      { bRet = false; return bRet; }

      int nNoRec = 0;
      // Db048 and Db049 records are matched only on their No equalling this column's ASP section
      // number.
      bool bExistDb048 = ModelMng.ModelList.Exists((AspDataBase.Model.AspModelAbst model) =>
      {
        bool bExist = false;
        var modelSection = model as AspDataBase.Model.Db048_AspModelSectionColumn;
        if (modelSection != null && modelSection.No == SectionInf.AspEachSectionNo)
        {
          bExist = true;
        }
        return bExist;
      });
      bool bExistDb049 = ModelMng.ModelList.Exists((AspDataBase.Model.AspModelAbst model) =>
      {
        bool bExist = false;
        var modelSection = model as AspDataBase.Model.Db049_AspModelSectionColumn;
        if (modelSection != null && modelSection.No == SectionInf.AspEachSectionNo)
        {
          bExist = true;
        }
        return bExist;
      });

      // s_nNoRec is 47, because a leading zero does not make a C# literal octal; the thousands
      // digit adds 1000 for Db048 only, 2000 for Db049 only and 3000 for both.
      if (bExistDb048 && bExistDb049)
      {
        //両方存在
        nNoRec = 3000 + s_nNoRec;
      }
      else if (bExistDb048)
      { //存在
        nNoRec = 1000 + s_nNoRec;
      }
      else if (bExistDb049)
      { //存在
        nNoRec = 2000 + s_nNoRec;
      }
      else
      {
        nNoRec = s_nNoRec;
      }

      AspDataBase.Model.Db113_AspModelApiColumn modelAsp = new AspDataBase.Model.Db113_AspModelApiColumn();

      modelAsp.LayerNoArray[0] = 0;
      modelAsp.LayerNoArray[1] = 0;
      modelAsp.AxisNoArray[0] = 0;
      modelAsp.AxisNoArray[1] = 0;
      modelAsp.DataType = 101;
      modelAsp.IntDataArray[0] = modelStb.Id;
      // Negative packed reference: section 5 with both records present gives -(50000 + 3047) =
      // -53047, and with neither present gives -50047.
      modelAsp.IntDataArray[1] = -(10000 * SectionInf.AspEachSectionNo + nNoRec);
      // The converted rotation is scaled by 10000 and cast to int, which truncates toward zero and
      // drops the fraction.
      modelAsp.IntDataArray[2] = (int)(Geo.DegToRad(modelStb.Rotate) * 10000);
      modelAsp.IntDataArray[3] = 0;
      // Common 2 and each 5 give 20005, while equal numbers give just 10000 times the common
      // number, e.g. 20000.
      modelAsp.IntDataArray[4] =
        SectionInf.AspCommonSectionNo != SectionInf.AspEachSectionNo
        ? 10000 * SectionInf.AspCommonSectionNo + SectionInf.AspEachSectionNo
        : 10000 * SectionInf.AspCommonSectionNo;

      modelAsp.IntDataArray[5] = 0;

      //座標は、STB節点リストから取得
      StbNode nodeModelForTop = getNodeModel(modelStb.TopNodeId);
      StbNode nodeModelForFoot = getNodeModel(modelStb.BottomNodeId);

      // Index 0 to 2 hold the foot (bottom) node and index 3 to 5 the top node, so the order runs
      // foot first, not top first.
      modelAsp.DoubleDataArray[0] = nodeModelForFoot.X;
      modelAsp.DoubleDataArray[1] = nodeModelForFoot.Y;
      modelAsp.DoubleDataArray[2] = nodeModelForFoot.Z;

      modelAsp.DoubleDataArray[3] = nodeModelForTop.X;
      modelAsp.DoubleDataArray[4] = nodeModelForTop.Y;
      modelAsp.DoubleDataArray[5] = nodeModelForTop.Z;

      // X and Y offsets are repeated for both ends, and only the Z offset differs between bottom
      // and top.
      modelAsp.OffsetDoubleDataArray[0] = modelStb.OffsetX;
      modelAsp.OffsetDoubleDataArray[1] = modelStb.OffsetY;
      modelAsp.OffsetDoubleDataArray[2] = modelStb.OffsetBottomZ;

      modelAsp.OffsetDoubleDataArray[3] = modelStb.OffsetX;
      modelAsp.OffsetDoubleDataArray[4] = modelStb.OffsetY;
      modelAsp.OffsetDoubleDataArray[5] = modelStb.OffsetTopZ;

      //ASP入力データを管理クラスに追加する
      addModel(modelAsp);

      return bRet;
    }
  }
}
