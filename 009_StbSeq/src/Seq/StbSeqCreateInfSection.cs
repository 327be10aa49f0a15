/*
 * Groups the building members and wall openings of the structural model into section-information
 * entries, one entry for each distinct mix of section, story and shape data, and then numbers
 * those entries. onDo walks a member list that is built on first use. It calls createSectionInf
 * for every member and createOpenSectionInf for each opening of a wall. Each call either reuses a
 * matching entry in ModelMng.SectionList or appends a new one, and then attaches the member or
 * opening to it. Girder and footing entries bring in strip footings and piles found by node id,
 * and a footing's piles feed the pitch and cover calculations. When every entry exists,
 * updateAspSectionCommon assigns shared names and numbers, and updateAspSectionEach has to run
 * after it because it counts on from the highest shared number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using StbDataBase.NSXml.NSST_BRIDGE;
using StbSeq.Model;
using AspDataBase.Model;

namespace StbSeq.Seq
{
  /// <summary>
  /// Runs as a model-creation step through onDo. The two lazily filled fields below cache the
  /// member and section models read from ModelMng, so each list is gathered only once per instance.
  /// </summary>
  public class StbSeqCreateInfSection:StbSeqCreateModelAbst
  {
    //--------------------------------------------------
    // field
    //--------------------------------------------------
    private StbLstModelMember m_lstModelMember;
    /// <summary>
    /// Cache behind sectionModelList. It stays null until getSectionModel first needs it.
    /// </summary>
    private StbLstModelSection m_lstModelSection;

    //--------------------------------------------------
    // properties
    //--------------------------------------------------
    /// <summary>
    /// 部材モデルリスト(プロパティ)
    /// </summary>
    public StbLstModelMember MemberModelList
    {
      // Exposes the same cached list that onDo iterates. Reading it triggers the lazy build if
      // that has not happened yet.
      get { return memberModelList; }
    }

    //--------------------------------------------------
    // method
    //--------------------------------------------------
    /// <summary>
    /// 情報作成
    /// </summary>
    /// <returns>true = 成功</returns>
    protected override bool onDo()
    {
      //
      //--- 情報作成 ---
      foreach (AbstStbMember modelMember in memberModelList)
      {
        // Every member is grouped, including those whose type getMemberType does not recognise.
        createSectionInf(modelMember);

        // This is an exact runtime-type check, so only objects whose type is StbWall itself have
        // their openings processed.
        if (modelMember.GetType() == typeof(StbWall))
        {
          // The story is looked up once per wall and handed to every opening of that wall.
          StbStory modelStory = getLowerStoryModel(modelMember);

          foreach (StbOpen infOpen in (modelMember as StbWall).OpenList)
          {
            createOpenSectionInf(modelStory, infOpen);
          }
        }
      }

      //--- 履歴別略称 更新 ---
      updateAspSectionCommon();

      //--- 履歴別略称 更新 ---
      //--- 処理区分「保有防災」は、柱脚,大梁,杭に対し、“区分別断面積”を出力する必要があるため、
      //---  この断面に限り、履歴別断面番号、履歴別断面略称に、通し番号を付加したものを出力する。
      //---  履歴別断面No,履歴別断面略称が同じであれば、上書きとなっているため、
      //---  以下を更新
      updateAspSectionEach();

      // No path returns false.
      return true;
    }


    //--------------------------------------------------
    // method privaete
    //--------------------------------------------------
    /// <summary>
    /// 部材Mdl情報リスト(プライベート)
    /// </summary>
    private StbLstModelMember memberModelList
    {
      get
      {
        // The list is built on first access and then kept, so every later read returns the same
        // list object.
        if (m_lstModelMember == null)
        {
          m_lstModelMember = getMemberModelList();
        }
        return m_lstModelMember;
      }
    }

    /// <summary>
    /// 断面Mdl情報リスト(プライベート)
    /// </summary>
    private StbLstModelSection sectionModelList
    {
      get
      {
        if (m_lstModelSection == null)
        {
          // Built once from every section kind of the model, then reused by each getSectionModel
          // call.
          m_lstModelSection = getSectionModelList();
        }
        return m_lstModelSection;
      }
    }

    //--------------------------------------------------
    /// <summary>
    /// 断面情報 作成
    /// </summary>
    /// <param name="modelMember">部材Mdl情報</param>
    /// <history>
    /// 2011/03/09 インスタンス生成のパターン変更
    /// </history>
    private void createSectionInf(AbstStbMember modelMember)
    {
      // The member type decides both the matching keys and which entry class gets created. Below,
      // it is changed to StripFnd when a strip footing shares the girder's end nodes.
      AspModelAbst.TypeMember type = getMemberType(modelMember);


      // A story id of 0 means no story. Only girders, columns, piles and isolated footings look up
      // a story, so entries for other members are not split by story.
      int nIdStory = 0;
      if (type == AspModelAbst.TypeMember.Girder ||
          type == AspModelAbst.TypeMember.Column ||
          type == AspModelAbst.TypeMember.Pile ||
          type == AspModelAbst.TypeMember.FootingFnd)
      {
        // The lowest story containing any of the member's nodes. When none is found, the id stays
        // 0.
        StbStory modelStory = getLowerStoryModel(modelMember);
        if (modelStory != null)
        {
          nIdStory = modelStory.Id;
        }
      }


      //--- 大梁付加価値データ取得 ---
      StbGirder newBeam = modelMember as StbGirder;
      StbSeq.Model.StbInfTerminal stInfTStart = null;
      StbSeq.Model.StbInfTerminal stInfTEnd = null;
      // Terminal data is built only for non-foundation girders. For every other member, both
      // terminals stay null.
      if (newBeam != null && !newBeam.isFoundation)
      {
        stInfTStart = new StbSeq.Model.StbInfTerminal();
        stInfTEnd = new StbSeq.Model.StbInfTerminal();

        // Only SLOPE and DROP haunch kinds set the start shape to Haunch. Any other kind leaves
        // ShapeType at the StbInfTerminal default, while the haunch and joint lengths are copied
        // regardless.
        if (newBeam.StartHaunchKind == StbGirder.EnumKindHaunchGirder.SLOPE ||
            newBeam.StartHaunchKind == StbGirder.EnumKindHaunchGirder.DROP)
        { 
          stInfTStart.ShapeType = StbSeq.Model.StbInfTerminal.TypeShape.Haunch; 
        }
        stInfTStart.HaunchLength = newBeam.StartHaunch;
        stInfTStart.JointLength = newBeam.StartJoint;


        // Same rule for the end terminal, using the End* properties of the girder.
        if (newBeam.EndHaunchKind == StbGirder.EnumKindHaunchGirder.SLOPE ||
            newBeam.EndHaunchKind == StbGirder.EnumKindHaunchGirder.DROP)
        { 
           stInfTEnd.ShapeType = StbSeq.Model.StbInfTerminal.TypeShape.Haunch; 
        }
        stInfTEnd.HaunchLength = newBeam.EndHaunch;
        stInfTEnd.JointLength = newBeam.EndJoint;
      }


      //--- 基礎パタン ---
      //--- 「根入れ」が指定されていた場合、部材モデルが基礎梁のみくるため、
      //---   部材モデルから直接の断面情報取得はできない。
      //--- 代りに部材ＩＤから基礎パタンを取得する ---
      StbStrip_Footing modelStripFnd = getStripFoundationMemberModel(newBeam);

      // These three stay 0 unless a strip footing shares the girder's end nodes. For any member
      // that is not a girder the lookup gets null and returns null.
      int nIdSectionFndStrip = 0;
      double rLengthFndStrip = 0.0;
      double rOffset = 0.0;
      if (modelStripFnd != null)
      {
        nIdSectionFndStrip = modelStripFnd.SectionId;
        rLengthFndStrip = modelStripFnd.Level;
        rOffset = modelStripFnd.Offset;
        // 布基礎付きの梁は布基礎断面(Db096)として扱う
        type = AspModelAbst.TypeMember.StripFnd;
      }


      // Pile lengths and level. They are filled from the member itself when it is a pile, or from
      // the representative pile when it is a footing with piles. Otherwise they stay 0.
      double rLengthTop = 0.0;
      double rLengthCenter = 0.0;
      double rLengthBottom = 0.0;
      double rLevel = 0.0;

      //--- 杭 ---
      StbPile fndPile = modelMember as StbPile;
      if (fndPile != null)
      {
        rLengthTop = fndPile.HeadLength;
        rLengthBottom = fndPile.FootLength;
        // The center length is what remains after the head and the foot. For example, AllLength
        // 20.0, HeadLength 3.0 and FootLength 2.0 give 15.0.
        rLengthCenter = fndPile.AllLength - rLengthTop - rLengthBottom;
        rLevel = fndPile.TopLevel;
      }

      
      // Footing-only values. They stay zero for every member that is not a StbFooting, and
      // pile-related ones also stay zero for a footing without piles.
      int nCountPile = 0;
      int nIdSectionPile = 0;
      double rLengthFooting = 0.0;
      double rOffsetX = 0.0;
      double rOffsetY = 0.0;
      double rPitchPile = 0.0;
      double rCoverPile = 0.0;
      double rDxFooting = 0.0, rDyFooting = 0.0;
      StbLstModelMember modelLstPile = null;

      //--- 独立基礎 ---
      //--- 「杭」が指定されていた場合、部材モデルが基礎のみくるため、
      //---   部材モデルから直接の杭本数を取得はできない。
      //--- 代りに部材ＩＤから基礎に付く杭を取得する ---
      StbFooting modelFnd = modelMember as StbFooting;
      if (modelFnd != null)
      {
        // The footing's bottom level is stored as the entry's EmbeddedLength.
        rLengthFooting = modelFnd.BottomLevel;
        rOffsetX = modelFnd.OffsetX;
        rOffsetY = modelFnd.OffsetY;

        // A pile belongs to a footing when it sits on the footing's node.
        modelLstPile = getPileMemberModelList(modelFnd);
        if (modelLstPile != null)
        {
          nCountPile = modelLstPile.Count;
        }


        //--- 上記で作成した杭情報をもとに、杭部材を再設定 ---
        StbSecFoundation_RC modelSec = getSectionModel(modelMember.SectionId) as StbSecFoundation_RC;


        //--- 直方体厚とＤx, Ｄyを取得 ---
        double[] arySize = new double[2];
        double[] aryThinkness = new double[2];
        // Fills the size array with Dx and Dy from whichever concrete shape the footing section
        // carries.
        setConcreteData(modelSec.Concrete, aryThinkness, arySize);

        // Plan area passed to getPileCover. For example, Dx 2.5 and Dy 2.5 give 6.25.
        double rSquare = arySize[0] * arySize[1];

        //--- 杭が存在する時のみ以下再設定する ---
        if (nCountPile > 0)
        {
          //--- 以下の作業では、一番長い杭とは限らない断面を使うため、杭長さについては再設定は必要です。
          //--- そのまま使用すると、モデルが崩れます
          var query = modelLstPile.GroupBy(inf => (inf as StbPile).SectionId);
          // Picks the pile section used by the most piles of this footing. Because the comparison
          // is strict, a tie keeps the group met first. For example, sections A, B, A, B give A,
          // because GroupBy yields groups in order of first appearance.
          int nCount = 0;
          IGrouping<int, AbstStbMember> gradPile = null;
          foreach (var gradLst in query)
          {
            if (nCount < gradLst.Count())
            {
              nCount = gradLst.Count();
              gradPile = gradLst;
            }
          }
          // The first pile of the winning group supplies the section id, lengths and level for the
          // whole footing entry.
          fndPile = gradPile.First() as StbPile;
          nIdSectionPile = fndPile.SectionId;
          rLengthTop = fndPile.HeadLength;
          rLengthBottom = fndPile.FootLength;
          rLengthCenter = fndPile.AllLength - rLengthTop - rLengthBottom;
          rLevel = fndPile.TopLevel;


          //--- 杭ピッチ ---
          rPitchPile = getPilePitch(modelLstPile);

          
          //--- 基礎ピッチ、杭本数を条件にDxとDyを整理 ---
          rCoverPile = getPileCover(rPitchPile, rSquare, nCountPile);
        }      
        // 平面寸法は杭の有無によらず基礎形状から取る
        rDxFooting = arySize[0];
        // The plan size comes from the footing's concrete shape whether or not piles exist, so it
        // can differ from the size updateFootingDxDy would derive.
        rDyFooting = arySize[1];
      }

      //--- 情報リストチェック ---
      StbSeq.Model.StbInfSectionMember modelSectionInf = ModelMng.SectionList.Find(delegate(StbSeq.Model.StbInfSection inf)
      {
        // The lookup reuses an entry only when every key below matches. The first key that differs
        // returns false.
        bool bEqual = false;

        //--- 情報モデルチェック ---
        if (inf.MemberType != type) { return bEqual; }
        // These keys apply to all entries: member type, STB section id and story id.
        if (inf.StbSectionId != modelMember.SectionId) { return bEqual; }
        if (inf.StoryId != nIdStory) { return bEqual; }

        StbSeq.Model.StbInfSectionFndStrip infStripFnd = inf as StbSeq.Model.StbInfSectionFndStrip;
        if (infStripFnd != null)
        {
          // The subclass keys apply only when the stored entry is of that class. Doubles are
          // compared exactly, so the slightest difference in offset or level produces a separate
          // entry.
          if (infStripFnd.Offset != rOffset) { return bEqual; }
          if (infStripFnd.EmbeddedLength != rLengthFndStrip) { return bEqual; }
          if (infStripFnd.StbStripFndSectionId != nIdSectionFndStrip) { return bEqual; }
        }

        StbSeq.Model.StbInfSectionGirder infBeam = inf as StbSeq.Model.StbInfSectionGirder;
        if (infBeam != null)
        {
          if (infBeam.TerminalArray[0] != stInfTStart) { return bEqual; }
          if (infBeam.TerminalArray[1] != stInfTEnd) { return bEqual; }
        }


        StbSeq.Model.StbInfSectionPile infPile = inf as StbSeq.Model.StbInfSectionPile;
        if (infPile != null)
        {
          // Pile entries also need identical head, center and bottom lengths and top level.
          if (infPile.TopLength != rLengthTop) { return bEqual; }
          if (infPile.CenterLength != rLengthCenter) { return bEqual; }
          if (infPile.BottomLength != rLengthBottom) { return bEqual; }
          if (infPile.Level != rLevel) { return bEqual; }
        }


        StbSeq.Model.StbInfSectionFndFooting infFnd = inf as StbSeq.Model.StbInfSectionFndFooting;
        if (infFnd != null)
        {
          // Footing entries match only if the pile layout and the plan size are identical too. Two
          // footings with the same section but different pile counts or pitches therefore get
          // separate entries.
          if (infFnd.OffsetX != rOffsetX) { return bEqual; }
          if (infFnd.OffsetY != rOffsetY) { return bEqual; }
          if (infFnd.EmbeddedLength != rLengthFooting) { return bEqual; }
          if (infFnd.PileCount != nCountPile) { return bEqual; }
          if (infFnd.PileSectionId != nIdSectionPile) { return bEqual; }
          if (infFnd.TopLength != rLengthTop) { return bEqual; }
          if (infFnd.CenterLength != rLengthCenter) { return bEqual; }
          if (infFnd.BottomLength != rLengthBottom) { return bEqual; }
          if (infFnd.PilePitch != rPitchPile) { return bEqual; }
          if (infFnd.PileCover != rCoverPile) { return bEqual; }
          if (infFnd.Dx != rDxFooting) { return bEqual; }
          if (infFnd.Dy != rDyFooting) { return bEqual; }
        }

        bEqual = true;

        return bEqual;
      }) as StbSeq.Model.StbInfSectionMember;

      //--- 情報リストは、取得した部材モデルをもとに作成する ---
      if (modelSectionInf == null)
      {
        // Null when no section has this id. It is stored on the entry as is.
        AbstStbModelSec modelSec = getSectionModel(modelMember.SectionId);


        // The entry class follows the member type. Girder and Beam both use the girder class.
        // Columns, braces, walls, slabs and unknown types get the base member entry.
        if (type == AspModelAbst.TypeMember.StripFnd)
        {
          modelSectionInf = new StbSeq.Model.StbInfSectionFndStrip()
          {
            Offset = rOffset,
            EmbeddedLength = rLengthFndStrip,
            StbStripFndSectionId = nIdSectionFndStrip
          };
        }
        else if (type == AspModelAbst.TypeMember.Girder || 
                 type == AspModelAbst.TypeMember.Beam)
        {
          // Both terminals are copied in, null included, so later lookups compare against the same
          // values.
          StbSeq.Model.StbInfSectionGirder infGirder = new StbSeq.Model.StbInfSectionGirder();
          infGirder.TerminalArray[0] =stInfTStart;
          infGirder.TerminalArray[1] =stInfTEnd;

          modelSectionInf = infGirder;
        }
        else if (type == AspModelAbst.TypeMember.Pile)
        {
          modelSectionInf = new StbSeq.Model.StbInfSectionPile()
          {
            TopLength = rLengthTop,
            CenterLength = rLengthCenter,
            BottomLength = rLengthBottom,
            Level = rLevel

          };
        }
        else if (type == AspModelAbst.TypeMember.FootingFnd)
        {
          modelSectionInf = new StbSeq.Model.StbInfSectionFndFooting()
          {
            OffsetX = rOffsetX,
            OffsetY = rOffsetY,
            EmbeddedLength = rLengthFooting,
            PileCount = nCountPile,
            PileSectionId = nIdSectionPile,
            TopLength = rLengthTop,
            CenterLength = rLengthCenter,
            BottomLength = rLengthBottom,
            PilePitch = rPitchPile,
            PileCover = rCoverPile,
            Dx = rDxFooting,
            Dy = rDyFooting
          };
        }
        else
        {
          modelSectionInf = new StbSeq.Model.StbInfSectionMember();
        }

        // The common fields are set here for every entry class, after the type-specific ones.
        modelSectionInf.StbSectionId = modelMember.SectionId;
        modelSectionInf.SectionModel = modelSec;
        modelSectionInf.MemberType = type;
        // The story id and layer number are set only when a story was found. Entries without a
        // story keep their defaults.
        if (nIdStory != 0)
        {
          modelSectionInf.StoryId = nIdStory;
          StbInfLayer stInfLayer = getLayerInf(nIdStory);
          if (stInfLayer != null)
          {
            modelSectionInf.LayerNo = stInfLayer.No;           
          }
        }

        // New entries are appended, so SectionList order is the order in which members were first
        // seen. The numbering in updateAspSectionCommon and updateAspSectionEach depends on that
        // order.
        ModelMng.SectionList.Add(modelSectionInf);
      }
      // Both new and reused entries collect the member, so each entry lists every member that
      // shares its keys.
      modelSectionInf.MemberModelList.Add(modelMember);
    }
    //--------------------------------------------------
    /// <summary>
    /// 開口断面情報 作成
    /// </summary>
    /// <param name="modelStory">階Mdl情報</param>
    /// <param name="infOpen">開口Mdl情報</param>
    /// <history>
    /// 2011/03/09 インスタンス生成のパターン変更
    /// </history>
    private void createOpenSectionInf(StbStory modelStory, StbOpen infOpen)
    {
      // Openings always use the WallOpen type, whatever wall they belong to.
      AspModelAbst.TypeMember type = AspModelAbst.TypeMember.WallOpen;


      // nIdStory stays 0 here. Openings are therefore matched on section id, width and height
      // only, and the story block below does not run.
      int nIdStory = 0;


      //--- 情報リストチェック ---
      StbSeq.Model.StbInfSectionOpen modelSectionInf =  ModelMng.SectionList.Find(delegate(StbSeq.Model.StbInfSection inf)
      {
        bool bEqual = false;

        //--- 情報モデルチェック ---
        if (inf.MemberType != type) { return bEqual; }
        if (inf.StbSectionId != infOpen.SectionId) { return bEqual; }
        if (inf.StoryId != nIdStory) { return bEqual; }

        StbSeq.Model.StbInfSectionOpen infOpn = inf as StbSeq.Model.StbInfSectionOpen;
        if (infOpn != null)
        {
          // Width and height come from the opening's LengthX and LengthY. Openings of one section
          // with different sizes get separate entries.
          if (infOpn.Width != infOpen.LengthX) { return bEqual; }
          if (infOpn.Height != infOpen.LengthY) { return bEqual; }
        }

        bEqual = true;

        return bEqual;
      }) as StbSeq.Model.StbInfSectionOpen;



    
      //--- 情報リストは、取得した部材モデルをもとに作成する ---
      if (modelSectionInf == null)
      {
        // Null when no section has this id. It is stored on the entry as is.
        AbstStbModelSec modelSec = getSectionModel(infOpen.SectionId);

        modelSectionInf = new StbSeq.Model.StbInfSectionOpen();
        modelSectionInf.StbSectionId = infOpen.SectionId;
        modelSectionInf.SectionModel = modelSec;
        modelSectionInf.MemberType = type;

        modelSectionInf.Width = infOpen.LengthX;
        modelSectionInf.Height = infOpen.LengthY;

        if (nIdStory != 0)
        {
          modelSectionInf.StoryId = nIdStory;
          StbInfLayer stInfLayer = getLayerInf(nIdStory);
          if (stInfLayer != null)
          {
            modelSectionInf.LayerNo = stInfLayer.No;
          }
        }

        ModelMng.SectionList.Add(modelSectionInf);
      }
      // The opening itself, not its wall, is attached to the entry.
      modelSectionInf.OpenList.Add(infOpen);
    }

    //--------------------------------------------------
    /// <summary>
    /// 断面Mdl情報の取得
    /// </summary>
    /// <param name="nIdSection">断面ID</param>
    /// <returns>断面Mdlクラス(null = 見つからない)</returns>
    private AbstStbModelSec getSectionModel(int nIdSection)
    {
      // Linear search of the cached section list. It returns the first section with the id, or
      // null when there is none.
      return sectionModelList.Find(delegate(AbstStbModelSec model)
      {
        bool bEqual = false;
        if (model.Id == nIdSection) { bEqual = true; }
        return bEqual;
      });
    }

    //--------------------------------------------------
    /// <summary>
    /// 大梁に紐づく布基礎Mdl情報の取得
    /// </summary>
    /// <param name="modelMemberGirder">大梁Mdl情報</param>
    /// <returns>布基礎モデルクラス(null = 見つからない)</returns>
    private StbStrip_Footing getStripFoundationMemberModel(StbGirder modelMemberGirder)
    {
      // A non-girder member reaches this point as null from the as-cast in createSectionInf, so it
      // never gets a strip footing.
      if (modelMemberGirder == null) { return null; }

      // Returns the first strip footing that matches. If several match, the later ones are
      // ignored.
      return ModelMng.StBridgeMngModel.Root_StbModel.MemberMngModel.StripFndMemberModelList.Find(delegate(AbstStbMember model)
      {
        bool bEqual = false;
        StbStrip_Footing strip = model as StbStrip_Footing;
        if (strip == null) { return bEqual; }
        // A strip footing is matched to a girder by the same two end nodes, in either order, as
        // the girder's API record matches it.
        bool bSameWay = strip.StartNodeId == modelMemberGirder.StartNodeId && strip.EndNodeId == modelMemberGirder.EndNodeId;
        bool bOtherWay = strip.StartNodeId == modelMemberGirder.EndNodeId && strip.EndNodeId == modelMemberGirder.StartNodeId;
        if (!bSameWay && !bOtherWay) { return bEqual; }

        bEqual = true;
        return bEqual;
      }) as StbStrip_Footing;
    }

    //--------------------------------------------------
    /// <summary>
    /// 独立基礎に紐づく杭Mdl情報リストの取得
    /// </summary>
    /// <param name="modelMemberFndFooting">独立基礎Mdl情報</param>
    /// <returns>杭モデルリストクラス(null = 見つからない)</returns>
    private StbLstModelMember getPileMemberModelList(StbFooting modelMemberFndFooting)
    {
      StbLstModelMember modelLst = null;

      var list = ModelMng.StBridgeMngModel.Root_StbModel.MemberMngModel.PileMemberModelList.FindAll(delegate(AbstStbMember model)
      {
        bool bEqual = false;
        StbPile pile = model as StbPile;
        if (pile == null) { return bEqual; }
        // Only the footing's single node is compared. A pile's own offsets do not affect
        // membership.
        if (pile.NodeId != modelMemberFndFooting.NodeId) { return bEqual; }

        bEqual = true;
        return bEqual;
      });

      if (list != null)
      {
        modelLst = new StbLstModelMember();
        modelLst.AddRange(list);
      }

      return modelLst;
    }

    //--------------------------------------------------
    /// <summary>
    /// 部材モデル情報に紐づく一番下の階情報
    /// </summary>
    /// <param name="modelMember">部材Mdl情報</param>
    /// <returns>階モデルクラス(null = 見つからない)</returns>
    private StbStory getLowerStoryModel(AbstStbMember modelMember)
    {
      // Returns the story with the lowest Height among those containing any node of the member, or
      // null when no story contains one.
      StbStory lowStry = null;

      var lstStories = ModelMng.StBridgeMngModel.Root_StbModel.StbStories;
      var lstNodeId = getNodeIdList(modelMember);

      foreach (var model in lstStories)
      {
          // List<int>.Find returns the first member node id found in the story's node list, or 0
          // when none is found. The story counts only when that id is above zero.
          if (lstNodeId.Find(nId => model.NodeIdList.Find(inf=>inf.NodeId == nId) != null) > 0)
          {
              if (lowStry == null) { lowStry = model; }
              else
              {
                  // Only a strictly lower height replaces the current choice. On equal heights,
                  // the story met first stays.
                  if (model.Height < lowStry.Height)
                  {
                      lowStry = model;
                  }
              }
          }    
      }

      return lowStry;
    }


    //--------------------------------------------------
    /// <summary>
    /// 節点ＩＤ一覧取得
    /// </summary>
    /// <param name="modelMember">部材Mdl情報</param>
    /// <returns>節点ＩＤ一覧</returns>
    private List<int> getNodeIdList(AbstStbMember modelMember)
    {
      // The exact runtime type picks the branch. A type not listed returns an empty list, and
      // getLowerStoryModel then finds no story.
      List<int> lstNodeId = new List<int>();

      var typeMemeber = modelMember.GetType();
      if (typeMemeber == typeof(StbColumn))
      {
        StbColumn column = modelMember as StbColumn;
        lstNodeId.Add(column.BottomNodeId);
        lstNodeId.Add(column.TopNodeId);
      }
      else if (typeMemeber == typeof(StbPosts))
      {
        // StbPosts is read through the StbColumn type and uses the same bottom and top nodes as a
        // column.
        StbColumn column = modelMember as StbPosts;
        lstNodeId.Add(column.BottomNodeId);
        lstNodeId.Add(column.TopNodeId);
      }
      else if (typeMemeber == typeof(StbGirder))
      {
        StbGirder girder = modelMember as StbGirder;
        lstNodeId.Add(girder.StartNodeId);
        lstNodeId.Add(girder.EndNodeId);
      }
      else if (typeMemeber == typeof(StbBeam))
      {
        StbBeam beam = modelMember as StbBeam;
        lstNodeId.Add(beam.StartNodeId);
        lstNodeId.Add(beam.EndNodeId);
      }
      else if (typeMemeber == typeof(StbBrace))
      {
        StbBrace brace = modelMember as StbBrace;
        lstNodeId.Add(brace.StartNodeId);
        lstNodeId.Add(brace.EndNodeId);
      }
      else if (typeMemeber == typeof(StbSlab))
      {
        StbSlab slab = modelMember as StbSlab;
        // Slabs and walls contribute every node of their outline, in list order.
        foreach (var nodeId in slab.NodeIdList)
        {
          lstNodeId.Add(nodeId.NodeId);
        }
      }
      else if (typeMemeber == typeof(StbWall))
      {
        StbWall wall = modelMember as StbWall;
        foreach (var nodeId in wall.NodeIdList)
        {
          lstNodeId.Add(nodeId.NodeId);
        }
      }
      else if (typeMemeber == typeof(StbFooting))
      {
        StbFooting fnd = modelMember as StbFooting;
        // Footings and piles contribute their single node.
        lstNodeId.Add(fnd.NodeId);
      }
      else if (typeMemeber == typeof(StbStrip_Footing))
      {
        StbStrip_Footing fndStrip = modelMember as StbStrip_Footing;
        lstNodeId.Add(fndStrip.StartNodeId);
        lstNodeId.Add(fndStrip.EndNodeId);
      }
      else if (typeMemeber == typeof(StbPile))
      {
        StbPile pileStrip = modelMember as StbPile;
        lstNodeId.Add(pileStrip.NodeId);
      }
      
      return lstNodeId;
    }

    //--------------------------------------------------
    /// <summary>
    /// 階情報の取得
    /// </summary>
    /// <param name="nIdStory">階ＩＤ</param>
    /// <returns>階情報クラス(null = 見つからない)</returns>
    private StbInfLayer getLayerInf(int nIdStory)
    {
      // The first layer whose Id equals the story id, or null.
      return ModelMng.LayerList.Find(inf => (inf.Id == nIdStory) ? true : false);
    }

    //--------------------------------------------------
    /// <summary>
    /// 部材の種類を取得
    /// </summary>
    /// <param name="modelMember">部材Mdl情報</param>
    /// <returns>部材の種類(TypeMember.Null = 不明)</returns>
    private AspModelAbst.TypeMember getMemberType(AbstStbMember modelMember)
    {
      // Matches exact types, as getNodeIdList does. Posts map to Column, so posts and columns with
      // the same keys share an entry.
      var type = modelMember.GetType();

      // Types not listed here return Null. Those members are still grouped, under MemberType Null.
      AspModelAbst.TypeMember returnType = AspModelAbst.TypeMember.Null;
      if (type == typeof(StbColumn))
      {
        returnType = AspModelAbst.TypeMember.Column;
      } 
      else if (type == typeof(StbPosts))
      {
        returnType = AspModelAbst.TypeMember.Column;
      } 
      else if (type == typeof(StbGirder))
      {
        returnType = AspModelAbst.TypeMember.Girder;
      }
      else if (type == typeof(StbBeam))
      {
        returnType = AspModelAbst.TypeMember.Beam;
      }
      else if (type == typeof(StbBrace))
      {
        returnType = AspModelAbst.TypeMember.Brace;
      }
      else if (type == typeof(StbSlab))
      {
        // A slab is reported as SlabFnd when isFoundation is set, and as Slab otherwise.
        if ((modelMember as StbSlab).isFoundation == false) { returnType = AspModelAbst.TypeMember.Slab; }
        else { returnType = AspModelAbst.TypeMember.SlabFnd; }
      } 
      else if (type == typeof(StbWall))
      {
        returnType = AspModelAbst.TypeMember.Wall;
      }
      else if (type == typeof(StbFooting))
      {
        returnType = AspModelAbst.TypeMember.FootingFnd;
      }
      else if (type == typeof(StbStrip_Footing))
      {
        returnType = AspModelAbst.TypeMember.StripFnd;
      }
      else if (type == typeof(StbPile))
      {
        returnType = AspModelAbst.TypeMember.Pile;
      }

      return returnType;
    }

    //--------------------------------------------------
    /// <summary>
    /// 部材Mdl情報リストの取得
    /// </summary>
    /// <returns>部材Mdl情報リスト</returns>
    private StbLstModelMember getMemberModelList()
    {
      // The AddRange order sets the order in which onDo processes members, and so the order of
      // SectionList. That order is columns, posts, girders, beams, braces, walls, slabs, then
      // footings, strip footings and piles.
      StbLstModelMember modelMembers = new StbLstModelMember();
      StbMembers memberModels = ModelMng.StBridgeMngModel.Root_StbModel.MemberMngModel;
      modelMembers.AddRange(memberModels.ColumnMemberModelList);
      modelMembers.AddRange(memberModels.PostMemberModelList);
      modelMembers.AddRange(memberModels.GirderMemberModelList);
      modelMembers.AddRange(memberModels.BeamMemberModelList);
      modelMembers.AddRange(memberModels.BraceMemberModelList);
      modelMembers.AddRange(memberModels.WallMemberModelList);
      modelMembers.AddRange(memberModels.SlabMemberModelList);

      modelMembers.AddRange(memberModels.FootingFndMemberModelList);
      modelMembers.AddRange(memberModels.StripFndMemberModelList);
      modelMembers.AddRange(memberModels.PileMemberModelList);
      return modelMembers;
    }

    //--------------------------------------------------
    /// <summary>
    /// 断面Mdl情報リストの取得
    /// </summary>
    /// <returns>断面Mdl情報リスト</returns>
    private StbLstModelSection getSectionModelList()
    {
      // Every section kind goes into one flat list searched by id. getSectionModel takes the first
      // match, so an id used by two kinds resolves to the one added earlier here.
      StbLstModelSection modelSections = new StbLstModelSection();
      StbSections sectionModels = ModelMng.StBridgeMngModel.Root_StbModel.SectionMngModel;
      modelSections.AddRange(sectionModels.StbSecColumn_Ss);
      modelSections.AddRange(sectionModels.StbSecColumn_RCs);
      modelSections.AddRange(sectionModels.SrcColumnSecModelList);
      modelSections.AddRange(sectionModels.CftColumnSecModelList);

      modelSections.AddRange(sectionModels.RcBeamSecModelList);
      modelSections.AddRange(sectionModels.SBeamSecModelList);
      modelSections.AddRange(sectionModels.SrcBeamSecModelList);
      modelSections.AddRange(sectionModels.SBraceSecModelList);
      modelSections.AddRange(sectionModels.RcWallSecModelList);
      modelSections.AddRange(sectionModels.RcSlabSecModelList);
      modelSections.AddRange(sectionModels.DeckSlabSecModelList);

      modelSections.AddRange(sectionModels.RcFoundationSecModelList);
      modelSections.AddRange(sectionModels.RcPileSecModelList);
      modelSections.AddRange(sectionModels.RcOpenSecModelList);

      return modelSections;
    }

    //--------------------------------------------------
    /// <summary>
    /// 略称を更新
    /// </summary>
    /// <history>
    /// 2011/08/23 測定: 短期間テスト不具合改善
    /// </history>
    private void updateAspSectionCommon()
    {
      //--- 断面配列をStbSectionNoで集計する ---
      var query = ModelMng.SectionList.GroupBy(inf => inf.StbSectionName + "," + inf.StoryId.ToString() + "," + inf.MemberType.ToString());
      // Groups entries by name, story and type. In each group the first entry keeps the plain name
      // and later ones get a counter. For example, three G1 girder entries on one story become G1,
      // G1(2) and G1(3).
      foreach (var grad in query)
      {
        int nCount = 0;

        //--- 断面 取得 ---
        //--- この取得時に、重複は無いことを前提としている 2011/08/23  ---
        foreach (StbSeq.Model.StbInfSection inf in grad)
        {
          //--- 集約した配列が１つの場合は、そのまま ---
          nCount++;
          if (nCount == 1)
          {
            inf.AspCommonSectionName = inf.StbSectionName;
          }
          else
          {
            // The counter starts at 2 for the second entry, because the first one keeps the bare
            // name.
            inf.AspCommonSectionName = inf.StbSectionName + "(" + nCount.ToString() + ")";
          }
        }
      }

      //--- 先ほど集計した配列で、断面Noを再指示する ---
      {
        // Numbers each distinct name-and-type key from 1, in SectionList order, and repeats reuse
        // the number. For example, keys G1-Girder, C1-Column, G1-Girder give 1, 2, 1. Story is not
        // part of the key, so the same common name on two stories shares one number.
        int nCount = 0;
        Dictionary<string, int> lstSctionNo = new Dictionary<string, int>();
        foreach (StbSeq.Model.StbInfSection inf in ModelMng.SectionList)
        {
          string strKey  = inf.AspCommonSectionName + "-" +inf.MemberType.ToString();
          if (!lstSctionNo.ContainsKey(strKey))
          {
            nCount++;
            lstSctionNo.Add(strKey, nCount);
            inf.AspCommonSectionNo = nCount;
          }
          else
          {
            inf.AspCommonSectionNo = lstSctionNo[strKey];
          }
        }
      }
    }

    //--------------------------------------------------
    /// <summary>
    /// 略称を更新
    /// </summary>
    /// <history>
    /// 2011/08/23 測定: 短期間テスト不具合改善
    /// </history>
    private void updateAspSectionEach()
    {
        //--- 断面配列をStbSectionNoで集計する ---
        int nCount = 0;
        // Finds the highest common number, so the numbers assigned below start after it and do not
        // collide with it.
        foreach (StbSeq.Model.StbInfSection inf in ModelMng.SectionList)
        {
            if (inf.AspCommonSectionNo >nCount)
            {
                nCount = inf.AspCommonSectionNo; 
            }
        }


        //---　柱脚大梁杭基礎用途別を追加する
        foreach  (StbSeq.Model.StbInfSection inf in ModelMng.SectionList)
        {
            List<string> lstSecName = new List<string>();
            if (!lstSecName.Contains(inf.AspEachSectionName))
            {
                if (inf.MemberType == AspDataBase.Model.AspModelAbst.TypeMember.Column
                    || inf.MemberType == AspDataBase.Model.AspModelAbst.TypeMember.Girder
                    || inf.MemberType == AspDataBase.Model.AspModelAbst.TypeMember.FootingFnd
                    || inf.MemberType == AspDataBase.Model.AspModelAbst.TypeMember.Pile)
                {
                    // Columns, girders, isolated footings and piles each get a fresh number in
                    // SectionList order. For example, if the highest common number is 5, they get
                    // 6, 7 and so on. Every other type keeps its common number.
                    inf.AspEachSectionNo = ++nCount;
                }
                else
                {
                    inf.AspEachSectionNo = inf.AspCommonSectionNo;
                }
            }
        }
    }

    //--------------------------------------------------
    /// <summary>
    /// 基礎に紐づくデータセット
    /// </summary>
    /// <param name="mngConcrete">Concrete情報</param>
    /// <param name="aryThick">厚さ配列</param>
    /// <param name="arySize">Dx Dy の値を格納</param>
    private void setConcreteData(StbMngSecConcreteFnd mngConcrete, double[] aryThick, double[] arySize)
    {
      // Checks the shapes in the order Rect, TaperedRect, Triangle, Continuous and uses the first
      // one present. Tapered shapes give base and tip depths as the two thicknesses. If no shape
      // is present, both arrays keep their incoming values.
      if (mngConcrete.Rect != null)
      {
        aryThick[0] = mngConcrete.Rect.Depth;
        aryThick[1] = mngConcrete.Rect.Depth;

        arySize[0] = mngConcrete.Rect.Dx;
        arySize[1] = mngConcrete.Rect.Dy;
      }
      else if (mngConcrete.TaperedRect != null)
      {
        aryThick[0] = mngConcrete.TaperedRect.BaseDepth;
        aryThick[1] = mngConcrete.TaperedRect.TipDepth;

        arySize[0] = mngConcrete.TaperedRect.Dx;
        arySize[1] = mngConcrete.TaperedRect.Dy;
      }
      else if (mngConcrete.Triangle != null)
      {
        aryThick[0] = mngConcrete.Triangle.Depth;
        aryThick[1] = mngConcrete.Triangle.Depth;

        arySize[0] = mngConcrete.Triangle.Dx;
        arySize[1] = mngConcrete.Triangle.Dy;
      }
      else if (mngConcrete.Continuous != null)
      {
        aryThick[0] = mngConcrete.Continuous.BaseDepth;
        aryThick[1] = mngConcrete.Continuous.TipDepth;

        arySize[1] = mngConcrete.Continuous.Width;
      }
    }

    //--------------------------------------------------
    /// <summary>
    /// 杭Mdl情報リストから作成できる杭ピッチの最小値を取得
    /// </summary>
    /// <param name="modelLstPile">杭Mdlリスト</param>
    /// <returns>杭ピッチ</returns>
    private double getPilePitch(StbLstModelMember modelLstPile)
    {
      //--- 配列を並び変える ---
      modelLstPile.Sort(comparePileOffsetYX);


      //--- 杭本数を取得 ---
      int nCountPile = modelLstPile.Count;

      // Starts at double.MaxValue so that the first pair's distance always replaces it.
      double rPitch = double.MaxValue;


      // A single pile has no pitch, so 0 is returned before the pair loop.
      if (nCountPile == 1)
      { 
        rPitch = 0.0;
        return rPitch;
      }

      //--- 杭ピッチ ---
      for (int nPile = 0; nPile < modelLstPile.Count -1; nPile++)
      {
        // Every pair is compared once, so the result is the minimum Euclidean distance between
        // pile offsets. For example, piles at (0,0), (1.5,0) and (0,2.0) give 1.5. The sort
        // beforehand does not change this minimum.
        StbPile model = modelLstPile[nPile] as StbPile;
        
        for (int nNextPile = nPile + 1; nNextPile < modelLstPile.Count; nNextPile++)
        { 
          StbPile modelNext = modelLstPile[nNextPile] as StbPile;

          double rMin =Math.Sqrt(Math.Pow(model.OffsetX - modelNext.OffsetX, 2) + Math.Pow(model.OffsetY - modelNext.OffsetY, 2));
          if (rMin < rPitch)
          {
            rPitch = rMin;
          }
        }    
      }
      return rPitch;
    }
    //--------------------------------------------------
    /// <summary>
    /// 杭からマイナス方向のカバーを求める
    /// </summary>
    /// <param name="rPitchPile">杭ピッチ</param>
    /// <param name="rSizeFooting">Dx * Dy</param>
    /// <param name="nCountPile">杭本数（図１根なし２根同軸繋ぎ杭はないものとする）</param>
    /// <returns>カバー</returns>
    private double getPileCover(double rPitchPile, double rSizeFooting, int nCountPile)
    {
      // The cover stays 0 for any pile count the switch does not handle.
      double rCover = 0.0;

      switch(nCountPile)
      {
        // For 1, 2, 4, 6, 8, 9 and 12 piles, the formula is the positive root that makes Dx*Dy, as
        // laid out in updateFootingDxDy, equal rSizeFooting. For example, one pile with area 6.25
        // gives 1.25, so Dx = Dy = 2.5.
        case 1:
          rCover = Math.Sqrt(rSizeFooting) / 2.0;
          break;
        // Two piles solve (2c+p)*2c = A. For example, p 1.2 and A 1.6 give c = (-1.2 + 2.8) / 4 =
        // 0.4.
        case 2:
          rCover = (-rPitchPile + Math.Sqrt(rPitchPile * rPitchPile + 4*rSizeFooting)) / 4.0;
          break;
        case 3:
          rCover = (-rPitchPile * (2 + Math.Sqrt(3)) + Math.Sqrt((7 - 4 * Math.Sqrt(3)) * rPitchPile * rPitchPile + 16 * rSizeFooting)) / 8.0;
          break;
        // Four piles solve (2c+p)^2 = A. For example, p 1.5 and A 6.25 give c = (-1.5 + 2.5) / 2 =
        // 0.5.
        case 4:
          rCover = (-rPitchPile + Math.Sqrt(rSizeFooting)) / 2.0;
          break;
        case 5:
          rCover = (-Math.Sqrt(2) * rPitchPile + Math.Sqrt(rSizeFooting)) / 2.0;
          break;
        // Six piles solve (2c+2p)(2c+p) = A.
        case 6:
          rCover = (-3 * rPitchPile + Math.Sqrt(rPitchPile * rPitchPile + 4 * rSizeFooting)) / 4.0;
          break;
        case 7:
          rCover = (-rPitchPile * (4 + 2 * Math.Sqrt(3)) + 2 * Math.Sqrt(rPitchPile* rPitchPile*(7 - 4 * Math.Sqrt(3)) + 4 * rSizeFooting)) / 8.0;
          break;
        // Eight piles solve (2c+3p)(2c+p) = A.
        case 8:
          rCover = (-rPitchPile * 2 + Math.Sqrt(rPitchPile * rPitchPile + rSizeFooting)) / 2.0;
          // Returns 0 for a pile count outside 1 through 12.
          break;
        case 9:
          rCover = (-rPitchPile * 2 + Math.Sqrt(rSizeFooting)) / 2.0;
          break;
        case 10:
        case 11:
          rCover = (-rPitchPile * (3 + Math.Sqrt(3)) + Math.Sqrt(6 * rPitchPile * rPitchPile * (2 - Math.Sqrt(3)) + 4 * rSizeFooting)) / 4.0;
          break;
        // Twelve piles solve (2c+3p)(2c+2p) = A.
        case 12:
          rCover = (-rPitchPile * 5 + Math.Sqrt(rPitchPile * rPitchPile + 4 * rSizeFooting)) / 4.0;
          break;

      }
      
      return rCover;

    }

    //--------------------------------------------------
    /// <summary>
    /// 杭、ピッチ情報から、基礎のＤｘ、Ｄｙを更新
    /// </summary>
    /// <param name="nCountPile">杭本数</param>
    /// <param name="rPitchPile">杭ピッチ</param>
    /// <param name="rCoverPile">杭カバー厚</param>
    /// <param name="rFootingX">基礎Ｄｘ</param>
    /// <param name="rFootingY">基礎Ｄｙ</param>
    private void updateFootingDxDy(int nCountPile, double rPitchPile, double rCoverPile, ref double rFootingX, ref double rFootingY)
    {
      // Rebuilds the footing plan size from cover and pitch, using a fixed layout for each pile
      // count. For counts outside 1 through 12, both ref values are left as passed in.
      switch (nCountPile)
      {
        case 1:
          rFootingX = rCoverPile*2;
          rFootingY = rCoverPile*2;
          break;
        // Two piles in a row along X. With cover 0.4 and pitch 1.2, this gives Dx = 2*0.4 + 1.2 =
        // 2.0 and Dy = 0.8.
        case 2:
          rFootingX = rCoverPile * 2 + rPitchPile ;
          rFootingY = rCoverPile * 2;
          break;
        // Three piles: Y adds pitch*sqrt(3)/2, the height of an equilateral triangle whose side is
        // the pitch.
        case 3:
          rFootingX = rCoverPile * 2 + rPitchPile;
          rFootingY = rCoverPile * 2 + rPitchPile * Math.Sqrt(3) / 2 ;
          break;
        case 4:
          rFootingX = rCoverPile * 2 + rPitchPile;
          rFootingY = rCoverPile * 2 + rPitchPile;
          break;
        case 5:
          rFootingX = rCoverPile * 2 + rPitchPile * Math.Sqrt(2) / 2;
          rFootingY = rCoverPile * 2 + rPitchPile * Math.Sqrt(2) / 2;
          break;
        case 6:
          rFootingX = rCoverPile * 2 + rPitchPile * 2; 
          rFootingY = rCoverPile * 2 + rPitchPile;
          break;
        case 7:
          rFootingX = rCoverPile * 2 +  rPitchPile * 2;
          rFootingY = rCoverPile * 2 + rPitchPile * Math.Sqrt(3);
          break;
        case 8:
          rFootingX = rCoverPile * 2 + rPitchPile * 3;
          rFootingY = rCoverPile * 2 + rPitchPile;
          break;
        case 9:
          rFootingX = rCoverPile * 2 + rPitchPile * 2;
          rFootingY = rCoverPile * 2 + rPitchPile * 2;
          break;
        case 10:
        case 11:
          rFootingX = rCoverPile * 2 + rPitchPile * 3;
          rFootingY = rCoverPile * 2 + rPitchPile * Math.Sqrt(3);
          break;
        case 12:
          rFootingX = rCoverPile * 2 + rPitchPile * 3;
          rFootingY = rCoverPile * 2 + rPitchPile * 2;
          break;

      }

    }
    //--------------------------------------------------
    /// <summary>
    /// 杭をY座標を第一キーにしてソートする
    /// </summary>
    /// <param name="model1">杭Mdl情報</param>
    /// <param name="model2">杭Mdl情報</param>
    /// <returns>0:一致　1:-or-x　-1:-or-x</returns>
    private static int comparePileOffsetYX(AbstStbMember model1, AbstStbMember model2)
    {
      // Orders by OffsetY, then OffsetX, both ascending. Piles equal on both offsets compare as 0.
      StbPile inf1 = model1 as StbPile;
      StbPile inf2 = model2 as StbPile;

      int nReturn = 0;
      if (inf1.OffsetY > inf2.OffsetY)
      {
        nReturn =  1;
      }
      else if (inf1.OffsetY < inf2.OffsetY)
      {
        nReturn =  -1;
      }
      else if (inf1.OffsetX > inf2.OffsetX)
      {
        nReturn =  1;
      }
      else if (inf1.OffsetX < inf2.OffsetX)
      {
        nReturn =  -1;
      }
      return nReturn;

    }


  }
}
