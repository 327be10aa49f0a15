/*
 * Turns an STB steel column section into ASP column-section records, one for each steel entry on
 * the section. For each entry, the steel shape and its flange and web material names are
 * registered through addSteelColumnSectionModel, and the returned record number is stored in the
 * new record. Apart from that number and the section number from SectionInf, the fields are
 * written as zero.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

using StbSeq.Model;

namespace StbSeq.Seq
{
  /// <summary>
  /// ASP入力データの鉄骨柱断面リストの作成クラス
  /// </summary>
  public class StbSeqCreateModelSectionColumnS : StbSeqCreateModelAbst
  {
    /// <summary>
    /// 作成
    /// </summary>
    /// <returns>true: 成功、false: 失敗</returns>
    protected override bool onDo()
    {
      bool bRet = true;

      // The section is expected to be a StbSecColumn_S, since its Steel list is read directly.
      var modelStb = StbModel as StbSecColumn_S; //鉄骨柱断面詳細
      //芯鉄骨
      foreach (var modelSecSteel in modelStb.Steel)
      {
        // Each steel entry produces its own record: BOTTOM gives a Db049 record and every other
        // position a Db047 record, all using the same section number.
        if (modelSecSteel.Position == StbSecSteelClm.EnumPosClmSteel.BOTTOM)
        {
          AspDataBase.Model.Db049_AspModelSectionColumn modelAsp = new AspDataBase.Model.Db049_AspModelSectionColumn();
          modelAsp.LayerNo = 0;
          modelAsp.No = SectionInf.AspEachSectionNo;
          modelAsp.AssemblyNo = 0;
          // A shape name missing from the STB steel section list leaves the steel number at 0, but
          // the Db049 record is still added.
          modelAsp.SteelNoArray[0] = addSteelColumnSectionModel(modelSecSteel.Shape, modelSecSteel.MainStrength, modelSecSteel.WebStrength);
          modelAsp.SteelNoArray[1] = 0;
          modelAsp.PartNoArray[0] = 0;
          modelAsp.PartNoArray[1] = 0;
          modelAsp.PartNoArray[2] = 0;
          modelAsp.LevelArray[0] = 0;
          modelAsp.LevelArray[1] = 0;
          modelAsp.LevelArray[2] = 0;
          modelAsp.LevelArray[3] = 0;
          modelAsp.LevelArray[4] = 0;

          //ASP入力データを管理クラスに追加する
          ModelMng.AddModel(modelAsp);
        }
        else
        {
          AspDataBase.Model.Db047_AspModelSectionColumn modelAsp = new AspDataBase.Model.Db047_AspModelSectionColumn();
          modelAsp.No = SectionInf.AspEachSectionNo;
          modelAsp.LayerNo = 0;
          modelAsp.ConcreteNo = 0;
          modelAsp.AxialBarNoArray[0] = 0;
          modelAsp.AxialBarNoArray[1] = 0;
          modelAsp.AxialBarNoArray[2] = 0;
          modelAsp.HoopBarNo = 0;
          modelAsp.DiaHoopNo = 0;
          modelAsp.AssemblyNo = 0;
          // Each non-BOTTOM entry adds its own Db047 record, so two such entries give two records
          // with the same No.
          modelAsp.SteelNoArray[0] = addSteelColumnSectionModel(modelSecSteel.Shape, modelSecSteel.MainStrength, modelSecSteel.WebStrength);
          modelAsp.SteelNoArray[1] = 0;

          ModelMng.AddModel(modelAsp);
        }
      }

      return bRet;
    }
  }
}
