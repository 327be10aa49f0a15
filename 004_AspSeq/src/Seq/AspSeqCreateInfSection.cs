/*
 * Builds the section list that later steps read, in three passes over the model list. First it
 * finds the highest section-name number. Then it gives each girder that uses a steel section its
 * own section copies, numbered above that highest value. Finally, for every model it picks a
 * section row and a target STB section type and groups the members under shared AspInfSection
 * entries. The section-name scan must finish before the split, because NewBno continues from it,
 * and the split must finish before assignment, because it rewrites the girders' SectionNo. IDs are
 * numbered last, so they follow the final order of SectionList.
 */
using System;
using System.Collections;

using AspDataBase;
using AspDataBase.Model;
using AspSeq;
using AspSeq.Model;

namespace AspSeq.Seq
{
	/// <summary>
	/// 断面情報の生成 これで登録されるのは、部材の形状に依存しない場合などの一部
	/// </summary>
	public class AspSeqCreateInfSection
	{
		/// <summary>
		/// 看板データ保管クラス
		/// </summary>
		public AspMngModel ModelMng { private get; set; }

		/// <summary>
		/// Holds the last section number handed out. It starts at the largest existing Db010 No and
		/// goes up by one for each section created by the split: with a largest No of 40 and two
		/// girders split, the new sections are 41 and 42.
		/// </summary>
		private int NewBno { get; set; }
		/// <summary>
		/// 断面情報の生成実行
		/// </summary>
		public bool Do()
		{
			// Nothing in this method sets result to false, so Do returns true unless an exception
			// escapes.
			bool result = true;
			// 鋼材があれば、鋼材切り出し
			NewBno = 0;
			foreach( AspModelAbst modelAbst in ModelMng.ModelList )
			{
				// The test uses exact type equality, so it counts only objects whose runtime type
				// is exactly Db010_AspModelNameSection and skips any derived type.
				if( modelAbst.GetType() == typeof( Db010_AspModelNameSection ) )
				{
					Db010_AspModelNameSection model = modelAbst as Db010_AspModelNameSection;
					if( model != null )
					{
						if( model.No > NewBno )
						{
							NewBno = model.No;
						}
					}
				}
			}

			// 鋼材の切り出し処理　必要な鋼材を生成、モデルへの登録
			ArrayList upperSteelList = new ArrayList();
			// The split girders are gathered into upperSteelList first, because the split loop
			// appends to ModelMng.ModelList. This keeps the loop from enumerating a list it is
			// adding to.
			foreach( AspModelAbst modelAbst in ModelMng.ModelList )
			{
				if( modelAbst.GetType() == typeof( Db026_AspModelMemberGirder ) )
				{
					Db026_AspModelMemberGirder model = modelAbst as Db026_AspModelMemberGirder;
					// A girder whose SectionNo has no section name is no steel girder to split.
					Db010_AspModelNameSection nameSeciton = ModelMng.GetDb10SectionNameModel( model.SectionNo );
					// Only H, C, L, T and box steel section names qualify. Girders of other kinds
					// keep their SectionNo and are handled only by the assignment pass.
					if( nameSeciton != null && ( nameSeciton.MemberType == AspModelAbst.TypeMember.H形鋼
						|| nameSeciton.MemberType == AspModelAbst.TypeMember.C形鋼 || nameSeciton.MemberType == AspModelAbst.TypeMember.Ｌ形鋼
						|| nameSeciton.MemberType == AspModelAbst.TypeMember.T形鋼 || nameSeciton.MemberType == AspModelAbst.TypeMember.鋼箱 ) )
					{
						upperSteelList.Add( model );
					}
				}
			}

			// 桁に直接鋼材を指定していた場合は切り出し処理
			foreach( AspModelAbst modelAbst in upperSteelList )
			{
				// Each qualifying girder gets its own fresh section number, even when several
				// girders share one. Two girders that both use SectionNo 5, with NewBno at 40, end
				// up with sections 41 and 42.
				Db026_AspModelMemberGirder grdAbst = modelAbst as Db026_AspModelMemberGirder;
				Db010_AspModelNameSection nameSection = ModelMng.GetDb10SectionNameModel( grdAbst.SectionNo );
				if( nameSection.MemberType != AspModelAbst.TypeMember.鋼箱 )
				{
					// Math.Abs keeps the remainder non-negative for negative layers. For a LayerNo
					// of -12 and a ConstForSubLayer of 10, subNo is 2.
					int subNo = Math.Abs( grdAbst.LayerNo ) % AspMngModel.ConstForSubLayer;
					// Only H sections keep the sub-layer taken from LayerNo. C, L and T sections
					// always use sub-layer 0. This matches the rule createSectionInf applies when
					// it looks the rows up again.
					if( nameSection.MemberType != AspModelAbst.TypeMember.H形鋼 )
					{
						subNo = 0;
					}

					// 桁断面の参照を取得
					Db062_AspModelSectionGirder[] girderArray = new Db062_AspModelSectionGirder[3];
					// 上段フランジ
					girderArray[0] = ModelMng.GetDb62GirderSectionModel( grdAbst.SectionNo, subNo, 1 );
					// 腹板
					girderArray[1] = ModelMng.GetDb62GirderSectionModel( grdAbst.SectionNo, subNo, 2 );
					// 下段フランジ
					girderArray[2] = ModelMng.GetDb62GirderSectionModel( grdAbst.SectionNo, subNo, 3 );
					// The renumbering below is applied to these ShallowCopy results, not to the
					// rows looked up under the girder's current SectionNo. A missing row leaves a
					// null slot that is skipped at registration.
					Db062_AspModelSectionGirder[] createModel = new Db062_AspModelSectionGirder[3];
					if( girderArray[0] != null )
					{
						createModel[0] = girderArray[0].ShallowCopy() as Db062_AspModelSectionGirder;
					}
					if( girderArray[1] != null )
					{
						createModel[1] = girderArray[1].ShallowCopy() as Db062_AspModelSectionGirder;
					}
					if( girderArray[2] != null )
					{
						createModel[2] = girderArray[2].ShallowCopy() as Db062_AspModelSectionGirder;
					}

					// 鋼桁断面の参照を取得
					Db065_AspModelSectionGirderSteel[] girderSteelArray = new Db065_AspModelSectionGirderSteel[2];
					// 上段上部鋼板
					girderSteelArray[0] = ModelMng.GetDb65GirderSectionModel( grdAbst.SectionNo, subNo, 2 );
					// 上段下部鋼板
					girderSteelArray[1] = ModelMng.GetDb65GirderSectionModel( grdAbst.SectionNo, subNo, 3 );
					Db065_AspModelSectionGirderSteel[] createSteelModel = new Db065_AspModelSectionGirderSteel[2];
					if( girderSteelArray[0] != null )
					{
						createSteelModel[0] = girderSteelArray[0].ShallowCopy() as Db065_AspModelSectionGirderSteel;
					}

					if( girderSteelArray[1] != null )
					{
						createSteelModel[1] = girderSteelArray[1].ShallowCopy() as Db065_AspModelSectionGirderSteel;
					}
					Db066_AspModelSectionGirderConcrete[] girderConcreteArray = new Db066_AspModelSectionGirderConcrete[2];
					// 上段上部コンクリート部
					girderConcreteArray[0] = ModelMng.GetDb66GirderSectionModel( grdAbst.SectionNo, subNo, 2 );
					// 上段下部コンクリート部
					girderConcreteArray[1] = ModelMng.GetDb66GirderSectionModel( grdAbst.SectionNo, subNo, 3 );
					Db066_AspModelSectionGirderConcrete[] createConcreteModel = new Db066_AspModelSectionGirderConcrete[2];
					if( girderConcreteArray[0] != null )
					{
						createConcreteModel[0] = girderConcreteArray[0].ShallowCopy() as Db066_AspModelSectionGirderConcrete;
					}

					if( girderConcreteArray[1] != null )
					{
						createConcreteModel[1] = girderConcreteArray[1].ShallowCopy() as Db066_AspModelSectionGirderConcrete;
					}

					// ここまでで切り出し作業終了
					// 部材に登録された次断面番号
					++NewBno;

					// 断面名称は新規作成して登録する
					Db010_AspModelNameSection nameSplitModel = nameSection.ShallowCopy() as Db010_AspModelNameSection;
					// The chained assignment gives the name copy and the girder the same new
					// number. createSectionInf then finds the copied Db62 rows through the
					// girder's new SectionNo.
					grdAbst.SectionNo = nameSplitModel.No = NewBno;

					// テーブルに登録（名称テーブルのみ）
					ModelMng.Add( nameSplitModel );
					// Each new row goes both to ModelMng.Add and to ModelList, the name first and
					// then every non-null copy.
					ModelMng.ModelList.Add( nameSplitModel );

					// 存在した切り出し断面物
					// 部材断面情報も再登録する
					if( createModel[0] != null )
					{
						// Every copied row takes the same NewBno as its name copy, so lookups by
						// the new section number find them together.
						createModel[0].No = NewBno;
						ModelMng.Add( createModel[0] );
						ModelMng.ModelList.Add( createModel[0] );
					}
					if( createModel[1] != null )
					{
						createModel[1].No = NewBno;
						ModelMng.Add( createModel[1] );
						ModelMng.ModelList.Add( createModel[1] );
					}
					if( createModel[2] != null )
					{
						createModel[2].No = NewBno;
						ModelMng.Add( createModel[2] );
						ModelMng.ModelList.Add( createModel[2] );
					}
					if( createSteelModel[0] != null )
					{
						createSteelModel[0].No = NewBno;
						ModelMng.Add( createSteelModel[0] );
						ModelMng.ModelList.Add( createSteelModel[0] );
					}
					if( createSteelModel[1] != null )
					{
						createSteelModel[1].No = NewBno;
						ModelMng.Add( createSteelModel[1] );
						ModelMng.ModelList.Add( createSteelModel[1] );
					}
					if( createConcreteModel[0] != null )
					{
						createConcreteModel[0].No = NewBno;
						ModelMng.Add( createConcreteModel[0] );
						ModelMng.ModelList.Add( createConcreteModel[0] );
					}
					if( createConcreteModel[1] != null )
					{
						createConcreteModel[1].No = NewBno;
						ModelMng.Add( createConcreteModel[1] );
						ModelMng.ModelList.Add( createConcreteModel[1] );
					}
				}
				else
				{

					// Box steel girders take a different route: the Db105 row for the section
					// gives a SteelNo, and that number is used to look up a Db59 column steel row.
					Db105_AspModelSectionTanzaiSteel tanzaiModel = ModelMng.GetDb105TanzaiSteelSectionModel( grdAbst.SectionNo );
					Db059_AspModelSectionColumnSteel columnSteelSource = ModelMng.GetDb59ColumnSectionModel( tanzaiModel.SteelNo );
					// If no column steel row exists, NewBno is not advanced and the girder keeps
					// its original SectionNo.
					if( columnSteelSource != null )
					{
						Db059_AspModelSectionColumnSteel columnSteelDest = new Db059_AspModelSectionColumnSteel();
						columnSteelDest = columnSteelSource.ShallowCopy() as Db059_AspModelSectionColumnSteel;

						++NewBno;
						Db010_AspModelNameSection nameSplitModel = nameSection.ShallowCopy() as Db010_AspModelNameSection;
						grdAbst.SectionNo = nameSplitModel.No = NewBno;

						// テーブルに登録（名称テーブルのみ）
						ModelMng.Add( nameSplitModel );
						ModelMng.ModelList.Add( nameSplitModel );

						// 新たな番号で置き換えて、突っ込む
						columnSteelDest.No = NewBno;
						// The copied column steel row is appended to ModelList under the new
						// number. The name copy went to both ModelMng.Add and ModelList.
						ModelMng.ModelList.Add( columnSteelDest );
					}
				}
			}

			// 断面情報にわりあて
			foreach( AspModelAbst modelAbst in ModelMng.ModelList )
			{
				// Both passes run on every model, including the copies added by the split. A
				// footing member can therefore join two entries: one for its foundation and one
				// for its pile.
				createSectionInf( modelAbst );
				createPileSection( modelAbst );
			}

			// 割り当てた断面に番号を設定する
			int sectionID = 0;
			// IDs run from 1 in SectionList order. A section with a strip foundation takes the
			// next ID as well. For three sections where only the second has one, the IDs are 1, 2
			// (strip 3), 4.
			foreach( AspInfSection inf in ModelMng.SectionList )
			{
				++sectionID;
				inf.Id = sectionID;

				// もし根巻き断面を持っていたら、その根巻きの断面のID番号を隣のIDとする
				if( inf.StripFndSectionModelType == typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecFoundation_RC ) )
				{
					++sectionID;
					inf.StripFndSectionID = sectionID;
				}
			}
			return result;
		}

		/// <summary>
		/// セクション情報の生成
		/// </summary>
		/// <param name="modelMember"></param>
		private void createSectionInf( AspModelAbst modelMember )
		{
			// Picks the section row for the member (model_abst) and an STB type (stbType). The
			// member is assigned only when both are found. If a row is found but no rule gives a
			// type, the member is left out.
			AspModelAbst model_abst = null;
			Type stbType = null;
			Type fndStripType = null;
			// In this method the outside flags are only ever false, so every Find call here passes
			// false, false.
			bool isOutsideFirst = false;
			bool isOutsidendLast = false;
			if( modelMember == null )
			{
				return;
			}

			Type stbModelType = modelMember.GetType();

			if( stbModelType == typeof( Db024_AspModelMemberColumn ) )
			{
				Db024_AspModelMemberColumn member = modelMember as Db024_AspModelMemberColumn;
				// A column's section row is chosen by SectionNo and the first entry of
				// LayerNoArray.
				Db047_AspModelSectionColumn concreteColumn = ModelMng.GetDb47ColumnSectionModel( member.SectionNo, member.LayerNoArray[0] );
				model_abst = concreteColumn;
				if( concreteColumn != null )
				{
					int concreteNo = concreteColumn.ConcreteNo;
					int steelNo = concreteColumn.AxialBarNoArray[0];
					int steelBarNo1 = concreteColumn.SteelNoArray[0];
					int steelBarNo2 = concreteColumn.SteelNoArray[1];
					// A column with no concrete is S. With concrete but no axial bar it is CFT.
					// With concrete and an axial bar it is RC when both SteelNoArray entries are
					// zero, and SRC otherwise. ConcreteNo 3, axial bar 7 and steel numbers 0 and 0
					// give RC.
					if( concreteNo != 0 )
					{
						if( steelNo != 0 )
						{
							if( steelBarNo1 == 0 && steelBarNo2 == 0 )
							{
								stbType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecColumn_RC );
							}
							else
							{
								stbType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecColumn_SRC );
							}
						}
						else
						{
							stbType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecColumn_CFT );
						}
					}
					else
					{
						stbType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecColumn_S );
					}
				}
			}
			else if( stbModelType == typeof( Db026_AspModelMemberGirder ) )
			{
				Db026_AspModelMemberGirder model = modelMember as Db026_AspModelMemberGirder;
				Db010_AspModelNameSection nameSeciton = ModelMng.GetDb10SectionNameModel( model.SectionNo );
				// This must use the same sub-layer rule as the split in Do, or the girder would
				// point to a different Db62 row than the one copied: of the split steel kinds only
				// H keeps its layer; other girders keep theirs, as the member step looks them up.
				int subNo = Math.Abs( model.LayerNo ) % AspMngModel.ConstForSubLayer;
				if( nameSeciton != null && ( nameSeciton.MemberType == AspModelAbst.TypeMember.C形鋼 || nameSeciton.MemberType == AspModelAbst.TypeMember.Ｌ形鋼
					|| nameSeciton.MemberType == AspModelAbst.TypeMember.T形鋼 || nameSeciton.MemberType == AspModelAbst.TypeMember.鋼箱 ) )
				{
					subNo = 0;
				}
				Db062_AspModelSectionGirder concreteGirder = ModelMng.GetDb62GirderSectionModel( model.SectionNo, subNo, 1 );
				model_abst = concreteGirder;
				if( concreteGirder != null )
				{
					int concreteNo = concreteGirder.ConcreteNo;

					int steelNo = concreteGirder.SteelNo;
					// A girder with concrete and SteelNo 0 is RC, one with both is SRC, and one
					// with no concrete is S.
					if( concreteNo != 0 )
					{
						if( steelNo == 0 )
						{
							stbType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecBeam_RC );
						}
						else
						{
							stbType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecBeam_SRC );
						}
					}
					else
					{
						stbType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecBeam_S );
					}
				}
				isOutsideFirst = false;
				isOutsidendLast = false;
			}
			if( stbModelType == typeof( Db033_AspModelMemberBrace ) )
			{
				Db033_AspModelMemberBrace member = modelMember as Db033_AspModelMemberBrace;
				Db078_AspModelSectionBrace concreteBrace = ModelMng.GetDb78BraceSectionModel( member.SectionNo, member.LayerNoArray[0] );
				model_abst = concreteBrace;
				if( concreteBrace != null )
				{
					int concreteNo = concreteBrace.ConcreateNo;
					// Only braces with no concrete get a type. A brace whose row has a ConcreateNo
					// is not assigned.
					if( concreteNo == 0 )
					{
						stbType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecBrace_S );
					}
				}
			}
			else if( stbModelType == typeof( Db106_AspModelMemberBraceFloor ) )
			{
				Db106_AspModelMemberBraceFloor model = modelMember as Db106_AspModelMemberBraceFloor;
				// A floor brace is considered only when the first DiagonalLayoutArray entry is 1.
				// It is typed as an S brace only when its Db105 row has a positive SteelNo.
				if( model.DiagonalLayoutArray[0] == 1 )
				{
					// サブ線材と同じ
					Db105_AspModelSectionTanzaiSteel steelModel = ModelMng.GetDb105TanzaiSteelSectionModel( model.SectionNo );
					model_abst = steelModel;
					if( steelModel != null )
					{
						if( steelModel.SteelNo > 0 )
						{
							stbType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecBrace_S );
						}
					}
				}
			}
			// Walls and openings are typed as soon as their section row exists.
			if( stbModelType == typeof( Db035_AspModelMemberWall ) )
			{
				Db035_AspModelMemberWall member = modelMember as Db035_AspModelMemberWall;
				Db082_AspModelSectionWall wall = ModelMng.GetDb82WallSectionModel( member.SectionNo );
				model_abst = wall;
				if( wall != null )
				{
					stbType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecWall_RC );
				}
			}
			if( stbModelType == typeof( Db038_AspModelMemberOpen ) )
			{
				Db038_AspModelMemberOpen member = modelMember as Db038_AspModelMemberOpen;
				Db083_AspModelSectionOpen opn = ModelMng.GetDb83OpenSectionModel( member.SectionNo );
				model_abst = opn;
				if( opn != null )
				{
					stbType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecOpen_RC );
				}
			}
			else if( stbModelType == typeof( Db030_AspModelMemberSlab ) )
			{
				Db030_AspModelMemberSlab member = modelMember as Db030_AspModelMemberSlab;
				Db080_AspModelSectionSlab slab = ModelMng.GetDb80SlabSectionModel( member.SectionNo );
				model_abst = slab;
				if( slab != null )
				{
					// A Direction of 0 selects an RC slab, and any other value selects a deck
					// slab.
					if( member.Direction == 0 )
					{
						stbType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecSlab_RC );
					}
					else
					{
						stbType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecSlab_Deck );
					}
				}
			}
			else if( stbModelType == typeof( Db041_AspModelMemberFndSlab ) )
			{
				Db041_AspModelMemberFndSlab member = modelMember as Db041_AspModelMemberFndSlab;
				// Foundation slabs use the same Db80 lookup as ordinary slabs but are always typed
				// RC.
				Db080_AspModelSectionSlab slab = ModelMng.GetDb80SlabSectionModel( member.SectionNo );
				model_abst = slab;
				if( slab != null )
				{
					stbType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecSlab_RC );
				}
			}
			else if( stbModelType == typeof( Db032_AspModelMemberFndFooting ) )
			{
				Db032_AspModelMemberFndFooting member = modelMember as Db032_AspModelMemberFndFooting;
				Db087_AspModelSectionFoundation footing = ModelMng.GetDb87FootingFndSectionModel( member.SectionNo );
				model_abst = footing;
				if( footing != null )
				{
					stbType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecFoundation_RC );
				}
			}
			else if( stbModelType == typeof( Db043_AspModelMemberFndStrip ) )
			{
				Db043_AspModelMemberFndStrip member = modelMember as Db043_AspModelMemberFndStrip;
				Db096_AspModelSectionFoundationStrip strip = ModelMng.GetDb96StripFndSectionModel( member.SectionNo );
				model_abst = strip;
				if( strip != null )
				{
					// A strip foundation becomes an RC beam section that also carries a foundation
					// type. Do uses that foundation type to reserve an extra ID.
					stbType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecBeam_RC );
					fndStripType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecFoundation_RC );
				}
			}

			// 断面であれば 割り当て
			if( model_abst != null && stbType != null )
			{
				// Find looks for an entry with this section row and these outside flags. When none
				// exists, a new entry is added. Either way the member is appended, so every member
				// whose lookup Find matches shares one entry.
				AspInfSection inf = ModelMng.SectionList.Find( model_abst, isOutsideFirst, isOutsidendLast );
				if( inf == null )
				{
					inf = new AspInfSection { SectionAspModel = model_abst, SectionModelType = stbType };
					inf.OutsideArray[0] = isOutsideFirst;
					inf.OutsideArray[1] = isOutsidendLast;
					inf.StripFndSectionModelType = fndStripType;
					ModelMng.SectionList.Add( inf );
				}
				inf.MemberModelList.Add( modelMember );
			}
		}

		/// <summary>
		/// 場所打ち杭の断面情報であった場合の割り当て
		/// </summary>
		/// <param name="modelMember"></param>
		private void createPileSection( AspModelAbst modelMember )
		{
			// Handles only footing members. The footing's Db88 row gives a PileSectionNo, whose
			// Db91 row becomes the section, typed as an RC pile.
			AspModelAbst model_abst = null;
			Type stbType = null;
			bool isOutsideFirst = false;
			bool isOutsidendLast = false;
			if( modelMember == null )
			{
				return;
			}
			Type stbModelType = modelMember.GetType();

			// A footing without a Db88 row, or whose pile number has no Db91 row, gets no pile
			// entry.
			if( stbModelType == typeof( Db032_AspModelMemberFndFooting ) )
			{
				Db032_AspModelMemberFndFooting member = modelMember as Db032_AspModelMemberFndFooting;
				Db088_AspModelSectionFoundationConcrete inf = ModelMng.GetDb88ConcreteFootingFndSectionModel( member.SectionNo );
				if( inf != null )
				{
					Db091_AspModelSectionPile pileSec = ModelMng.GetDb91PileSectionModel( inf.PileSectionNo );
					model_abst = pileSec;
					if( pileSec != null )
					{
						stbType = typeof( StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbSecPile_RC );
					}
				}
			}

			// 断面であれば 割り当て
			if( model_abst != null && stbType != null )
			{
				// Grouping works as in createSectionInf, but no strip-foundation type is set, so
				// pile entries never reserve an extra ID.
				AspInfSection inf = ModelMng.SectionList.Find( model_abst, isOutsideFirst, isOutsidendLast );
				if( inf == null )
				{
					inf = new AspInfSection { SectionAspModel = model_abst, SectionModelType = stbType };
					inf.OutsideArray[0] = isOutsideFirst;
					inf.OutsideArray[1] = isOutsidendLast;
					ModelMng.SectionList.Add( inf );
				}
				inf.MemberModelList.Add( modelMember );
			}
		}
	}
}
