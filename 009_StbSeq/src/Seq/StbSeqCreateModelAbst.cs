/*
 * Turns STB model objects into ASP input records and adds them to the shared record manager, which
 * is a base that derived sequences extend by overriding onDo. A caller sets ModelMng, StbModel and
 * SectionInf, then calls Do, which runs the subclass's onDo. The helpers read the lists held by
 * ModelMng: STB nodes, section entries and layer entries. Other helpers build material and
 * steel-section records through the material and steel-section sequence classes, then add them
 * through AddModel and pass back its record number, or 0 when nothing was added. A few geometry
 * helpers cover point ordering, tolerant comparison and normal offsets.
 */
using System;
using System.Collections.Generic;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using StbSeq.Model;
using StbSeq.Seq;
using System.Text.RegularExpressions;

namespace StbSeq.Seq
{
  /// <summary>
  /// ASP入力データの作成抽象クラス
  /// </summary>
  public class StbSeqCreateModelAbst
  {
    #region プロパティ
    /// <summary>
    /// ASP入力データの管理
    /// </summary>
    public StbMngModel ModelMng { protected get; set; }

    /// <summary>
    /// STBデータの管理
    /// </summary>
    public AbstStbModel StbModel { protected get; set; }

    /// <summary>
    /// ASP入力データの断面の情報
    /// </summary>
    public StbInfSection SectionInf { protected get; set; }

    #endregion プロパティ

    #region メソッド
    /// <summary>
    /// 作成
    /// </summary>
    /// <returns>
    /// true: 成功
    /// false: 例外エラー
    /// 継承先で定義</returns>
    public bool Do()
    {

      // Do adds no steps of its own, so all behaviour comes from the onDo override of the concrete
      // sequence.
      return onDo();
    }

    /// <summary>
    /// 作成
    /// </summary>
    /// <returns>
    /// true: 成功
    /// false: 例外エラー
    /// 継承先で定義</returns>
    protected virtual bool onDo()
    {
      // The base version creates nothing and reports success, so a sequence that does not override
      // onDo is a no-op that returns true.
      return true;
    }

    /// <summary>
    /// STB節点の取得
    /// </summary>
    /// <param name="nId">ID</param>
    /// <returns>STB節点</returns>
    protected StbNode getNodeModel(int nId)
    {
      // Linear scan of every node in the root STB model, stopping at the first node whose Id
      // matches; the cost grows with the node count on each call.
      List<StbNode> lstNodeModels = ModelMng.StBridgeMngModel.Root_StbModel.StbNodes;
      StbNode modelNode = null;

      foreach (StbNode modelNodeWk in lstNodeModels)
      {
        if (modelNodeWk.Id == nId)
        {
          modelNode = modelNodeWk;
          break;
        }
      }

      // Null when no node has the requested id.
      return modelNode;
    }

    /// <summary>
    /// ASP入力データを管理クラスに追加する(単体用)
    /// </summary>
    /// <param name="modelAsp">AspModel</param>
    /// <returns>0以外=行レコード番号、0=レコードが拾えない</returns>
    protected int addModel(AspDataBase.Model.AspModelAbst modelAsp)
    {
      // The record number comes straight from ModelMng.AddModel, so the 0 meaning "no record" is
      // decided there.
      return ModelMng.AddModel(modelAsp);
    }

    /// <summary>
    /// ASP入力データの鉄筋・材料データを取得して管理クラスに追加する
    /// </summary>
    /// <param name="strDiameter">鉄筋の径</param>
    /// <param name="strMaterial">材料名</param>
    /// <returns>0以外=行レコード番号、0=レコードが拾えない</returns>
    protected int addBarMaterialModel(string strDiameter, string strMaterial, int nNoMark = 1)
    {
      int nRet = 0;

      // The lookup below only succeeds if a Db002 bar-material record with the same diameter name
      // is already in ModelList; otherwise strMaterial stays null and nothing is created.
      if (strMaterial == null) //材料名がnullの場合 =鉄筋名と違うものの場合
      {
        //鉄筋名から材料名を探す
        ModelMng.ModelList.Find((AspDataBase.Model.AspModelAbst model) =>
        {
          bool bRet = false;
          AspDataBase.Model.Db002_AspModelMaterialBar modelMaterialBar = model as AspDataBase.Model.Db002_AspModelMaterialBar;
          if (modelMaterialBar != null)
          {
            if (modelMaterialBar.DiameterName == strDiameter)
            {
              // The captured strMaterial is assigned inside the predicate, and Find stops at the
              // first match, so the first matching record's material name wins; Find's own return
              // value is not used.
              strMaterial = modelMaterialBar.MaterialName;
              bRet = true;
            }
          }
          return bRet;
        });
      }

      // Both names are required; a null diameter, or a material that could not be resolved,
      // returns 0 without creating a record.
      if (strDiameter != null && strMaterial != null)
      {
        var seqMaterialBar = new StbSeqCreateModelMaterialBar() { ModelMng = ModelMng, DiameterName = strDiameter, MaterialName = strMaterial, MName = strMaterial, MarkNo = nNoMark };

        if (seqMaterialBar.Do())
        {
          //ASP入力データを管理クラスに追加する
          var modelAsp = seqMaterialBar.BarMaterialModel;
          // Only the first record's number is returned; the optional second record is added below,
          // but its number is dropped (use addBarMaterialModelEx to get both).
          nRet = addModel(modelAsp);

          var modelAspL = seqMaterialBar.SecondBarMaterialModel;
          if (modelAspL != null)
          {
            addModel(modelAspL);
          }
        }
      }
      return nRet;
    }

    /// <summary>
    /// ASP入力データの鉄筋・材料データを取得して管理クラスに追加する
    /// </summary>
    /// <param name="strDiameter">鉄筋の径</param>
    /// <param name="strMaterial">材料名</param>
    /// <returns>0以外=行レコード番号、0=レコードが拾えない</returns>
    protected int[] addBarMaterialModelEx(string strDiameter, string strMaterial, int nNoMark = 1)
    {
      // Same flow as addBarMaterialModel, but returns [first record number, second record number],
      // with 0 in any slot whose record was not added.
      int[] retArry = new int[2];
      retArry[0] = 0;
      retArry[1] = 0;

      if (strMaterial == null) //材料名がnullの場合 =鉄筋名と違うものの場合
      {
        //鉄筋名から材料名を探す
        ModelMng.ModelList.Find((AspDataBase.Model.AspModelAbst model) =>
        {
          bool bRet = false;
          AspDataBase.Model.Db002_AspModelMaterialBar modelMaterialBar = model as AspDataBase.Model.Db002_AspModelMaterialBar;
          if (modelMaterialBar != null)
          {
            if (modelMaterialBar.DiameterName == strDiameter)
            {
              strMaterial = modelMaterialBar.MaterialName;
              bRet = true;
            }
          }
          return bRet;
        });
      }

      if (strDiameter != null && strMaterial != null)
      {
        var seqMaterialBar = new StbSeqCreateModelMaterialBar() { ModelMng = ModelMng, DiameterName = strDiameter, MaterialName = strMaterial, MName = strMaterial, MarkNo = nNoMark };

        if (seqMaterialBar.Do())
        {
          //ASP入力データを管理クラスに追加する
          var modelAsp = seqMaterialBar.BarMaterialModel;
          retArry[0] = addModel(modelAsp);

          var modelAspL = seqMaterialBar.SecondBarMaterialModel;
          if (modelAspL != null)
          {
            // Stays 0 when the material-bar sequence produced no second record.
            retArry[1] = addModel(modelAspL);
          }
        }
      }
      return retArry;
    }

    /// <summary>
    /// ASP入力データの鉄筋・材料データを除外する
    /// </summary>
    /// <param name="strNameMaterial">材料名</param>
    /// <returns>true: 除外成功、false: 除外できるものがない</returns>
    protected bool removeBarMaterialModel(string strDiameter, string strNameMaterial)
    {
      bool bRemove = false;
      // Iterates over a ToArray snapshot so that removing from ModelList inside the loop does not
      // break the enumeration; every Db002 record matching both names is removed, not just the
      // first.
      foreach (var modelAsp in ModelMng.ModelList.ToArray())
      {
        var modelADb002 = modelAsp as AspDataBase.Model.Db002_AspModelMaterialBar;
        if (modelADb002 != null && modelADb002.MaterialName == strNameMaterial && modelADb002.DiameterName == strDiameter)
        {
          // Each matched record is taken from the live list, so Remove returns true, and the
          // result is true whenever at least one record matched.
          bRemove = ModelMng.ModelList.Remove(modelADb002);

        }
      }

      return bRemove;
    }

    /// <summary>
    /// ASP入力データの鋼材・材料データを取得して管理クラスに追加する
    /// </summary>
    /// <param name="strMaterial">材料名</param>
    /// <returns>0以外=行レコード番号、0=レコードが拾えない</returns>
    protected int addSteelMaterialModel(string strMaterial)
    {
      int nRet = 0;

      StbSeqCreateModelMaterialSteel seqMaterialSteel = new StbSeqCreateModelMaterialSteel();
      seqMaterialSteel.ModelMng = ModelMng;
      seqMaterialSteel.MaterialName = strMaterial;
      if (seqMaterialSteel.Do())
      {
        //ASP入力データを管理クラスに追加する
        var modelAsp = seqMaterialSteel.SteelMaterialModel;
        nRet = addModel(modelAsp);
      }
      return nRet;
    }

    /// <summary>
    /// ASP入力データの鋼材・材料データを除外する
    /// </summary>
    /// <param name="strNameMaterial">材料名</param>
    /// <returns>true: 除外成功、false: 除外できるものがない</returns>
    protected bool removeSteelMaterialModel(string strNameMaterial)
    {
      bool bRemove = false;
      // Same snapshot-and-remove pattern as the bar version, matching Db003 steel-material records
      // by material name only.
      foreach (var modelAsp in ModelMng.ModelList.ToArray())
      {
        var modelADb003 = modelAsp as AspDataBase.Model.Db003_AspModelMaterialSteel;
        if (modelADb003 != null && modelADb003.MaterialName == strNameMaterial)
        {
          bRemove = ModelMng.ModelList.Remove(modelADb003);

        }
      }

      return bRemove;
    }
    /// <summary>
    /// ASP入力データのコンクリート材料データを取得して管理クラスに追加する
    /// </summary>
    /// <param name="strFloor">階</param>
    /// <param name="strMaterial">材料名</param>
    /// <param name="typeMember">部材の種別</param>
    /// <returns>0以外=行レコード番号、0=レコードが拾えない</returns>
    protected int addConcreteMaterialModel(string strFloor, string strMaterial, AspDataBase.Model.AspModelAbst.TypeMember typeMember)
    {
      int nRet = 0;

      int nFloorNo = 0;
      // On parse failure TryParse leaves nFloorNo at 0, so "3" gives floor 3, while "3F", an empty
      // string or null all give floor 0.
      int.TryParse(strFloor, out nFloorNo);

      StbSeqCreateModelMaterialConcrete seqMaterialConcrete = new StbSeqCreateModelMaterialConcrete();
      seqMaterialConcrete.ModelMng = ModelMng;
      seqMaterialConcrete.FloorNo = nFloorNo;
      seqMaterialConcrete.MaterialName = strMaterial;
      seqMaterialConcrete.MemberType = typeMember;

      if (seqMaterialConcrete.Do())
      {
        //ASP入力データを管理クラスに追加する
        var modelAsp = seqMaterialConcrete.ConcreteMaterialModel;
        nRet = addModel(modelAsp);
      }
      return nRet;
    }

    /// <summary>
    /// ASP入力データの鉄骨柱断面データを取得して管理クラスに追加する
    /// </summary>
    /// <param name="strSecSteel">鉄骨断面データ名称</param>
    /// <param name="strMaterialFlange">フランジ材料データ名称</param>
    /// <param name="strMaterialWeb">ウェブ材料データ名称</param>
    /// <returns>0以外=行レコード番号、0=レコードが拾えない</returns>
    protected int addSteelColumnSectionModel(string strSecSteel, string strMaterialFlange, string strMaterialWeb)
    {
      int nRet = 0;

      //鉄骨断面名称から鉄骨断面データのSTBモデルを探す
      var stbModelSecSteel = ModelMng.StBridgeMngModel.Root_StbModel.SectionMngModel.SteelSecModelList.Find((AbstStbSecSteel model) =>
      {
        bool bRet = false;
        if (model.Name == strSecSteel)
        {
          bRet = true;
        }

        return bRet;
      });

      // SteelSecModelList.Find returns the first section whose Name equals strSecSteel exactly; an
      // unknown name returns 0 without running the section sequence.
      if (stbModelSecSteel != null)
      {
        var seqSecSteel = new StbSeqCreateModelSectionSteel();
        seqSecSteel.ModelMng = ModelMng;
        seqSecSteel.StbModel = stbModelSecSteel;
        seqSecSteel.FlangeMaterialName = strMaterialFlange;
        seqSecSteel.WebMaterialName = strMaterialWeb;
        // With IsColumn true, the result is read from SteelColumnSectionModel; the girder variant
        // below reads SteelGirderSectionModel instead.
        seqSecSteel.IsColumn = true;

        if (seqSecSteel.Do())
        {
          //ASP入力データを管理クラスに追加する
          var modelAsp = seqSecSteel.SteelColumnSectionModel;
          // A successful Do can still leave the column model null, in which case nothing is added
          // and 0 is returned.
          if (modelAsp != null)
          {
            nRet = addModel(modelAsp);
          }

        }
      }

      return nRet;
    }

    /// <summary>
    /// ASP入力データの鉄骨梁断面データを取得して管理クラスに追加する
    /// </summary>
    /// <param name="strSecSteel">鉄骨断面データ名称</param>
    /// <param name="strMaterialFlange">フランジ材料データ名称</param>
    /// <param name="strMaterialWeb">ウェブ材料データ名称</param>
    /// <returns>0以外=行レコード番号、0=レコードが拾えない</returns>
    protected int addSteelGirderSectionModel(string strSecSteel, string strMaterialFlange, string strMaterialWeb)
    {
      int nRet = 0;

      //鉄骨断面名称から鉄骨断面データのSTBモデルを探す
      var stbModelSecSteel = ModelMng.StBridgeMngModel.Root_StbModel.SectionMngModel.SteelSecModelList.Find((AbstStbSecSteel model) =>
      {
        bool bRet = false;
        if (model.Name == strSecSteel)
        {
          bRet = true;
        }

        return bRet;
      });

      if (stbModelSecSteel != null)
      {
        var seqSecSteel = new StbSeqCreateModelSectionSteel();
        seqSecSteel.ModelMng = ModelMng;
        seqSecSteel.StbModel = stbModelSecSteel;
        seqSecSteel.FlangeMaterialName = strMaterialFlange;
        seqSecSteel.WebMaterialName = strMaterialWeb;
        // Identical to the column version except for this flag and the property read after Do.
        seqSecSteel.IsColumn = false;

        if (seqSecSteel.Do())
        {
          //ASP入力データを管理クラスに追加する
          var modelAsp = seqSecSteel.SteelGirderSectionModel;
          if (modelAsp != null)
          {
            nRet = addModel(modelAsp);
          }

        }
      }

      return nRet;
    }

    /// <summary>
    /// ASP入力モデル(API)の取得
    /// </summary>
    /// <param name="typeModelApi">モデルのデータタイプ</param>
    /// <param name="idMember">部材のID</param>
    /// <returns>なし:null、あり:取得したASP入力モデル(API)</returns>
    protected AspDataBase.Model.AspModelAbst getApiModel(Type typeModelApi, int idMember)
    {
      // Delegates to ModelMng.FindApiModel; a null return means no API record of that type exists
      // for the member.
      return ModelMng.FindApiModel(typeModelApi, idMember);
    }

/// <summary>
    /// ASP入力断面番号の取得
    /// </summary>
    /// <param name="nIdSection">STB入力データの断面ID</param>
    /// <returns>ASP入力断面番号</returns>
    protected int getSectionNo(int nIdSection)
    {
      int nSection = 0;
      //生成後に入力する
      var infSection = ModelMng.SectionList.Find((StbInfSection inf) =>
      {
        bool bRet = false;
        if (inf.StbSectionId == nIdSection)
        {
          bRet = true;
        }
        return bRet;
      });

      // First section entry with a matching STB section id wins; 0 means the id has no ASP section
      // number.
      if (infSection != null)
      {
        nSection = infSection.AspEachSectionNo;
      }

      return nSection;
    }

    /// <summary>
    /// ASP入力断面番号の取得
    /// </summary>
    /// <param name="infOpen">STB開口</param>
    /// <returns>ASP入力断面番号</returns>
    protected int getSectionNo_Open(StbOpen infOpen)
    {
      int nSection = 0;
      //生成後に入力する
      var infSection = ModelMng.SectionList.Find((StbInfSection inf) =>
      {
        // Only open-section entries qualify, and the id, width and height must all match; width
        // and height are compared with exact double equality, so 600.0 does not match 600.0001.
        var section = inf as StbInfSectionOpen;
        if (section == null)
        { return false; }
        if (infOpen.SectionId != section.StbSectionId)
        { return false; }
        if (infOpen.LengthX != section.Width)
        { return false; }
        if (infOpen.LengthY != section.Height)
        { return false; }

        return true;
      });

      if (infSection != null)
      {
        nSection = infSection.AspEachSectionNo;
      }

      return nSection;
    }

    /// <summary>
    /// 文字列から直径を取得します
    /// </summary>
    /// <param name="strDiameter">鉄筋径名称</param>
    /// <returns>直径を返す</returns>
    protected int getDiameter(string strDiameter)
    {
      // Unanchored pattern, so it takes the first run of uppercase letters followed by digits,
      // e.g. "D13" gives 13, while "d13" or "13" do not match and give 0.
      Regex reg = new Regex("(?<Type>[A-Z]+)(?<Diameter>[0-9]+)");
      int nRet = 0;
      var check = reg.Match(strDiameter);
      if (check.Success)
      {
        nRet = int.Parse(check.Groups["Diameter"].Value);
      }
      return nRet;
    }

    /// <summary>
    /// 点群の変換
    /// </summary>
    /// <param name="lstModelNode">STB入力データの節点</param>
    protected void sortPoints(List<StbNode> lstModelNode)
    {
      //ねじれた四角形を形成していることがあるので、
      //正準単体を求めて、4つ点を抜き出す
      //正準単体
      List<StbNode> lstModelNodeWk = null;
      // Looks for an origin node whose X, Y and Z are each no greater than every other node's; if
      // several nodes qualify, the last one processed supplies the result.
      foreach (var InfPos in lstModelNode)
      {
        bool bValidOrigin = true;
        foreach (var inf in lstModelNode)
        {
          if (InfPos != inf)
          {
            double dxyz0 = inf.X - InfPos.X;
            double dxyz1 = inf.Y - InfPos.Y;
            double dxyz2 = inf.Z - InfPos.Z;

            // Any other node lying below the candidate on any axis rules the candidate out.
            if (dxyz0 < 0 || dxyz1 < 0 || dxyz2 < 0)
            {
              bValidOrigin = false;
            }
          }
        }

          // This check runs after every other node has been compared, so the array is built only
          // for a candidate that no node disqualifies.
          if (bValidOrigin)
          {
            //原点は見つかった
            StbNode[] modelArrayNode = new StbNode[4];
            modelArrayNode[0] = InfPos;//原点
            foreach (var inf1 in lstModelNode)
            {
              if (inf1 != modelArrayNode[0])
              {
                double dxyz0 = inf1.X - modelArrayNode[0].X;
                double dxyz1 = inf1.Y - modelArrayNode[0].Y;
                double dxyz2 = inf1.Z - modelArrayNode[0].Z;

                //x軸もしくはy軸の正方向
                if ((dxyz0 > 0 || dxyz1 > 0) && dxyz2 == 0)
                {
                  // Slot 1 holds a node at the same Z that is further along X or Y, e.g. origin
                  // (0,0,0) and node (5,0,0).
                  modelArrayNode[1] = inf1;
                }
                //z軸方向
                else if (dxyz2 > 0 && (dxyz0 == 0 && dxyz1 == 0))
                {
                  // Slot 3 holds a node directly above the origin, e.g. (0,0,3).
                  modelArrayNode[3] = inf1;
                }//座標点が直線でないことが前提
                 //x軸とy軸が正かつz軸も正方向
                else if ((dxyz0 > 0 || dxyz1 > 0) && dxyz2 > 0)
                {
                  // Slot 2 holds a node that is both higher and further along X or Y, e.g.
                  // (5,0,3); with the nodes above, the result order is origin, (5,0,0), (5,0,3),
                  // (0,0,3). A later node of the same kind overwrites an earlier one.
                  modelArrayNode[2] = inf1;
                }
              }
            }
            // Rebuilt for each valid origin, so only the last valid origin's ordering survives the
            // outer loop.
            lstModelNodeWk = new List<StbNode>();
            foreach (var arryInt in modelArrayNode)
            {
              lstModelNodeWk.Add(arryInt);
            }
          }
      }

      // The caller's list object is refilled with the sorted points when an origin was found.
      if (lstModelNodeWk != null)
      {
        lstModelNode.Clear();
        lstModelNode.AddRange(lstModelNodeWk);
      }


    }

/// <summary>
    /// ASP入力検討層番号の取得
    /// </summary>
    /// <param name="nIdStory">STB入力データの層のID</param>
    /// <returns>ASP入力検討層番号</returns>
    protected int getLayerNo(int nIdStory)
    {
      int nLayer = 0;
      //生成後に入力する
      var infLayer = ModelMng.LayerList.Find((StbInfLayer inf) =>
      {
        bool bRet = false;
        if (inf.Id == nIdStory)
        {
          bRet = true;
        }
        return bRet;
      });

      if (infLayer != null)
      {
        // First layer entry with a matching STB story id wins; 0 means the story has no ASP layer
        // number.
        nLayer = infLayer.No;
      }

      return nLayer;

    }

/// <summary>
    /// 近い数値の判定
    /// </summary>
    /// <param name="rData1">数値１</param>
    /// <param name="rData2">数値２</param>
    /// <param name="rErrorAllowable">誤差(既定値=0.01)</param>
    /// <returns>true: 近い、false: 近くない</returns>
    protected bool equalNear(double rData1, double rData2, double rErrorAllowable = 0.01)
    {
      bool bRet = false;

      // A negative tolerance is treated as its magnitude, so -0.1 behaves like 0.1.
      rErrorAllowable = Math.Abs(rErrorAllowable);

      // The bound is inclusive: 1.005 and 1.0 differ by 0.005, which is at most 0.01, so the
      // result is true; 1.02 and 1.0 give false.
      if (Math.Abs(rData1 - rData2) <= rErrorAllowable)
      {
        bRet = true;
      }

      return bRet;
    }

    /// <summary>
    /// 座標を法線方向にオフセット
    /// </summary>
    /// <param name="sx">線分開始点X</param>
    /// <param name="sy">線分開始点Y</param>
    /// <param name="ex">線分終点X</param>
    /// <param name="ey">線分終点Y</param>
    /// <param name="offset">法線方向オフセット値</param>
    /// <param name="diffx">補正X</param>
    /// <param name="diffy">補正Y</param>
    protected void GetOffset(double sx, double sy, double ex, double ey, double offset, ref double diffx, ref double diffy)
    {
      //オフセット値をセット
      double[] lv = new double[2];
      double leng;
      double[] normal = new double[2];

      // The outputs are cleared first, so an early return leaves both at zero.
      diffx = 0.0;
      diffy = 0.0;
      //オフセット値の絶対値が1未満なら戻る
      if (Math.Abs(offset) < 1)
        return;


      //線分のベクトルを求める
      lv[0] = ex - sx;
      // The vector runs from start to end, so swapping the endpoints flips the side of the offset.
      lv[1] = ey - sy;


      //ベクトルの大きさを求める
      leng = Math.Sqrt(lv[0] * lv[0] + lv[1] * lv[1]);

      //線分ベクトル
      if (leng != 0)
      {
        //線分の単位ベクトルを求める
        normal[0] = lv[0] / leng;
        // For a zero-length segment this step is skipped and the normal stays (0,0), so both
        // outputs come out zero.
        normal[1] = lv[1] / leng;
      }
      //法線？
      double dw = normal[0];

      // Rotates the unit vector 90 degrees counterclockwise: (ux,uy) becomes (-uy,ux).
      normal[0] = -normal[1];
      normal[1] = dw;

      //オフセット値を補正
      diffx = normal[0] * offset;
      // Example: segment (0,0)-(10,0) with offset 5 gives unit (1,0), normal (0,1), so diffx is 0
      // and diffy is 5; a negative offset moves the point to the other side.
      diffy = normal[1] * offset;
    }
    #endregion  メソッド

    #region 列挙型
    /// <summary>
    /// API113のデータタイプ
    /// </summary>
    protected enum TypeEnumApi113 : int
    {
      /// <summary>
      /// StbSeqCreateModelApiColumn writes the value 101 into the Db113 DataType, which matches
      /// this member.
      /// </summary>
      Column = 101,
    }

    /// <summary>
    /// API114のデータタイプ
    /// </summary>
    protected enum TypeEnumApi114 : int
    {
      /// <summary>
      /// Data-type codes for API114 records, such as girders, parapets and foundation beams, start
      /// at 101.
      /// </summary>
      Girder = 101,
      Parapet = 102,
      StripFnd = 103,
      WallOpen = 104,
      Beam = 105,
      FndGirder = 106,
      FndBeam = 107,
    }

    /// <summary>
    /// API115のデータタイプ
    /// </summary>
    protected enum TypeEnumApi115 : int
    {
      /// <summary>
      /// Data-type codes for API115 records, such as slabs and slab braces.
      /// </summary>
      Slab = 101,
      TaiatuSlab = 102,
      SlabBrace = 103,
    }

    /// <summary>
    /// API117のデータタイプ
    /// </summary>
    protected enum TypeEnumApi117 : int
    {
      /// <summary>
      /// StbSeqCreateModelApiFndFooting writes DataType 101, which matches Fnd.
      /// </summary>
      Fnd = 101,
      ConcentratedLoad = 102,
      SlabOpen = 103,
    }

    /// <summary>
    /// API118のデータタイプ
    /// </summary>
    protected enum TypeEnumApi118 : int
    {
      /// <summary>
      /// Unlike the other API enums, this one also holds the low codes 1 to 4 next to the 101 and
      /// above range.
      /// </summary>
      Revit = 1,
      SeCad = 2,
      ObvirexWall = 3,
      ObvirexWallOpen = 4,
      Wall = 101,
      Brace = 102,
    }
    #endregion 列挙型

  }

}
