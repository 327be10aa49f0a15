/*
 * Writes one Db117 API node record for an STB footing. It packs the section reference into the int
 * array the same way the column sequence does, with a fixed offset of 87, and stores the footing
 * node's coordinates, rotation, bottom level and plan offsets.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

using StbSeq.Seq;
using StbSeq.Model;
using static TalnoVo.KsGeo;



namespace StbSeq.Seq
{
  /// <summary>
  /// ASP入力データの基礎リストモデルの作成の作成会クラス
  /// </summary>
  public class StbSeqCreateModelApiFndFooting : StbSeqCreateModelAbst
  {
    /// <summary>
    /// レコード番号(既存の断面と重ならないように)
    /// </summary>
    private readonly int s_nNoRec = 087;

    /// <summary>
    /// 作成
    /// </summary>
    /// <returns>true: 成功、false: 失敗</returns>
    protected override bool onDo()
    {
      bool bRet = true;

      var modelStb = StbModel as StbFooting;
      if (modelStb == null)
      { bRet = false; return bRet; }

      AspDataBase.Model.Db117_AspModelApiNode modelAsp = new AspDataBase.Model.Db117_AspModelApiNode();

      modelAsp.LayerNo = 0;
      modelAsp.AxisNoArray[0] = 0;
      modelAsp.AxisNoArray[1] = 0;
      modelAsp.DataType = 101;
      modelAsp.IntDataArray[0] = modelStb.Id;
      // Section 4 gives -(40000 + 87) = -40087; no record-existence check is made here, unlike the
      // column sequence.
      modelAsp.IntDataArray[1] = -(10000 * SectionInf.AspEachSectionNo + s_nNoRec);
      modelAsp.IntDataArray[2] = 0;
      modelAsp.IntDataArray[3] = 0;
      modelAsp.IntDataArray[4] = 0;

      // Common 3 and each 4 give 30004, while equal numbers give 30000.
      modelAsp.IntDataArray[5] =
        SectionInf.AspCommonSectionNo != SectionInf.AspEachSectionNo
        ? 10000 * SectionInf.AspCommonSectionNo + SectionInf.AspEachSectionNo
        : 10000 * SectionInf.AspCommonSectionNo;

      //座標は、STB節点リストから取得
      StbNode nodeModel = getNodeModel(modelStb.NodeId);

      //座標XYZ
      modelAsp.DoubleDataArray[0] = nodeModel.X;
      modelAsp.DoubleDataArray[1] = nodeModel.Y;
      modelAsp.DoubleDataArray[2] = nodeModel.Z;

      //回転
      modelAsp.DoubleDataArray[3] = Geo.DegToRad(modelStb.Rotate);

      //base天端レベル
      modelAsp.DoubleDataArray[4] = modelStb.BottomLevel;

      // Only X and Y offsets are stored; this record has no Z offset.
      modelAsp.OffsetDoubleDataArray[0] = modelStb.OffsetX;
      modelAsp.OffsetDoubleDataArray[1] = modelStb.OffsetY;

      //ASP入力データを管理クラスに追加する
      addModel(modelAsp);

      return bRet;
    }
  }
}
