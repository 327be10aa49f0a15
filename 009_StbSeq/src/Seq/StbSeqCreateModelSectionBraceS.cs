/*
 * Turns an STB steel brace section into an ASP section record. A VERTICAL brace becomes a Db078
 * brace-section record with its concrete, bar and hoop fields zeroed, and any other kind becomes a
 * Db105 record. Both paths pick one steel entry from the brace and register its shape through
 * addSteelColumnSectionModel, storing the returned record number.
 */
using StbDataBase;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

using StbSeq.Model;

namespace StbSeq.Seq
{
  /// <summary>
  /// ASP入力データの鉄骨ブレース断面リストの作成クラス
  /// </summary>
  public class StbSeqCreateModelSectionBraceS : StbSeqCreateModelAbst
  {
    /// <summary>
    /// 作成
    /// </summary>
    /// <returns>true: 成功、false: 失敗</returns>
    protected override bool onDo()
    {

      bool bRet = true;

      // The section is expected to be a StbSecBrace_S, since the code reads BraceKind and Steel
      // directly.
      var modelStb = StbModel as StbSecBrace_S; //鉄骨ブレース断面詳細
      //個別ブレースか
      if (modelStb.BraceKind == AbstStbSecBrace.EnumKindBrace.VERTICAL)
      {
        AspDataBase.Model.Db078_AspModelSectionBrace modelAsp = new AspDataBase.Model.Db078_AspModelSectionBrace();
        modelAsp.SectionNo = SectionInf.AspEachSectionNo;
        modelAsp.LayerNo = 0;
        modelAsp.ConcreateNo = 0;
        modelAsp.AxialBarNoArray[0] = 0;//柱鉄筋断面
        modelAsp.AxialBarNoArray[1] = 0;
        modelAsp.AxialBarNoArray[2] = 0;
        modelAsp.HoopNo = 0;
        modelAsp.DiaHoopNo = 0;
        modelAsp.AssemblyNo = 0;

        // The predicate accepts ALL, BOTTOM, CENTER and TOP alike, so this picks the first
        // non-null steel entry with any of those positions, whatever its place in the list.
        var modelSteel = modelStb.Steel.Find((StbSecSteelBrace modelSecSteel) =>
        {
          bool bFound = false;

          if (modelSecSteel == null)
          {
            return bFound;
          }
          else if (modelSecSteel.Position == StbSecSteelBrace.EnumPosBraceSteel.ALL)
          {
            bFound = true;
          }
          else if (modelSecSteel.Position == StbSecSteelBrace.EnumPosBraceSteel.BOTTOM)
          {
            bFound = true;
          }
          else if (modelSecSteel.Position == StbSecSteelBrace.EnumPosBraceSteel.CENTER)
          {
            bFound = true;
          }
          else if (modelSecSteel.Position == StbSecSteelBrace.EnumPosBraceSteel.TOP)
          {
            bFound = true;
          }
          return bFound;
        });
        // The value is 0 when the steel shape name is not found in the STB steel section list or
        // no record was produced.
        modelAsp.SteelNoArray[0] =
            addSteelColumnSectionModel(modelSteel.Shape, modelSteel.MainStrength, modelSteel.WebStrength);
        modelAsp.SteelNoArray[1] = 0;

        //ASP入力データを管理クラスに追加する
        ModelMng.AddModel(modelAsp);
      }
      else
      {
        //床ブレース断面
        AspDataBase.Model.Db105_AspModelSectionTanzaiSteel modelAsp = new AspDataBase.Model.Db105_AspModelSectionTanzaiSteel();
        // Every kind other than VERTICAL is written as a floor brace record.
        modelAsp.No = SectionInf.AspEachSectionNo;
        // Same selection rule as the vertical branch: the first non-null entry with any of the
        // four positions.
        var modelSteel = modelStb.Steel.Find((StbSecSteelBrace modelSecSteel) =>
        {
          bool bFound = false;

          if (modelSecSteel == null)
          {
            return bFound;
          }
          else if (modelSecSteel.Position == StbSecSteelBrace.EnumPosBraceSteel.ALL)
          {
            bFound = true;
          }
          else if (modelSecSteel.Position == StbSecSteelBrace.EnumPosBraceSteel.BOTTOM)
          {
            bFound = true;
          }
          else if (modelSecSteel.Position == StbSecSteelBrace.EnumPosBraceSteel.CENTER)
          {
            bFound = true;
          }
          else if (modelSecSteel.Position == StbSecSteelBrace.EnumPosBraceSteel.TOP)
          {
            bFound = true;
          }
          return bFound;
        });
        // The floor brace also registers its steel through the column variant, so the section is
        // built with IsColumn set to true.
        modelAsp.SteelNo =
            addSteelColumnSectionModel(modelSteel.Shape, modelSteel.MainStrength, modelSteel.WebStrength);
        //ASP入力データを管理クラスに追加する

        ModelMng.AddModel(modelAsp);
      }



      return bRet;
    }
  }
}
