/*
 * Drives the whole conversion from a parsed source model into ASP records collected in one shared
 * StbMngModel. Do runs fixed stages in order: materials, common control data, frame names,
 * stories, axes, section information, section names, section records per section type, steel
 * shapes, and finally the API and member records for each member. Every child sequence is handed
 * the same ModelMng, so all their records accumulate in one place. Stage results are combined with
 * &=, so a false from one stage does not stop later ones; only an exception outside the member
 * loop skips the rest. Two private dispatchers map a source section or member type to the sequence
 * class that builds its records.
 */
using AspDataBase.Model;
using static DordeVex.Framework.ObviVo;
using Microsoft.Practices.Prism.Logging;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using StbSeq.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace StbSeq.Seq
{
    /// <summary>
    /// Aspモデル作成シーケンスｸﾗｽ
    /// </summary>
    public class StbSeqCreateModelAsp
    {
        /// <summary>
        /// 一連の変換処理
        /// </summary>
        /// <returns>true:正常、false:異常</returns>
        public bool Do()
        {
            // Starts true and is only ever lowered: each stage's result is ANDed in, so one
            // failing stage makes the final result false while later stages still run.
            bool bRet = true;
            try
            {
                // Stbﾓﾃﾞﾙまで遡る
                StbDataBase.NSXml.NSST_BRIDGE.StbModel stbModel = this.ModelMng.StBridgeMngModel.Root_StbModel;
                StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbMembers memberMngModel = stbModel.MemberMngModel;
                StbDataBase.NSXml.NSST_BRIDGE.StbSections sectionMngModel = stbModel.SectionMngModel;
                // 材料作成
                StbSeqCreateModelMaterial createMaterial = new StbSeqCreateModelMaterial();
                // 入力対象データを設定する
                createMaterial.ModelMng = this.ModelMng;
                bRet &= createMaterial.Do();
                // 構造共通制御データ作成
                StbSeqCreateModelCommon createCommon = new StbSeqCreateModelCommon();
                // 入力対象データを設定する
                createCommon.ModelMng = this.ModelMng;
                bRet &= createCommon.Do();
                // 骨組の作成
                StbSeqCreateModelFrame createModelFrame = new StbSeqCreateModelFrame();
                // 入力対象データを設定する
                createModelFrame.ModelMng = this.ModelMng;
                bRet &= createModelFrame.Do();
                // 階リストの整列
                stbModel.StbStories.Sort(delegate(StbStory model1, StbStory model2) { return Convert.ToInt32(model1.Height - model2.Height); });
                // ByCount方式で「階」を作成する。
                StbSeqCreateModelStory createModelStory = new StbSeqCreateModelStory();
                // 入力対象データを設定する
                createModelStory.ModelMng = this.ModelMng;
                // One story sequence object is reused: StbModel is swapped on each pass and every
                // result is ANDed into bRet.
                foreach (StbStory model in stbModel.StbStories)
                {
                    createModelStory.StbModel = model;
                    bRet &= createModelStory.Do();
                }

                // Xy軸を作成する
                StbSeqCreateModelAxis createModelAxis = new StbSeqCreateModelAxis();
                // 入力対象データを設定する
                createModelAxis.ModelMng = this.ModelMng;
                // Same reuse pattern as the story loop, one axis sequence object with StbModel
                // reset per axis.
                foreach (StbXY_Axis model in stbModel.StbAxes)
                {
                    createModelAxis.StbModel = model;
                    bRet &= createModelAxis.Do();
                }

                // 節点は部材ﾘｽﾄよりNode履歴ﾘｽﾄから取得する
                // αとｺﾅﾒは、Section、StbMemberから取得した情報から作成する
                StbSeqCreateInfSection createInfSection = new StbSeqCreateInfSection();
                // 入力対象データを設定する
                createInfSection.ModelMng = this.ModelMng;
                // The member loop below iterates createInfSection.MemberModelList, and the section
                // stages read ModelMng.SectionList, so this call has to come before both.
                bRet &= createInfSection.Do();

                // 名称ﾃﾞｰﾀ・部材＆断面に割り振られているIDを元に名称を作成する
                StbSeqCreateModelNameSection createNameSection = new StbSeqCreateModelNameSection();
                // 入力対象データを設定する
                createNameSection.ModelMng = this.ModelMng;
                // The section-record stages that follow run for fourteen section types in a fixed
                // order: four column types, three beam types, the steel brace, two slab types, the
                // RC wall, the foundation, the pile and the opening.
                bRet &= createNameSection.Do();

                // StbSection(StbX断面)及びStbMemberを元に、主体の"APIﾃﾞｰﾀ3001…鉄筋柱断面形状"以下のﾃｰﾌﾞﾙを作成する
                // RC柱
                bRet &= createSectionModel(typeof(StbSecColumn_RC));
                // S柱
                bRet &= createSectionModel(typeof(StbSecColumn_S));
                // SRC柱
                bRet &= createSectionModel(typeof(StbSecColumn_SRC));
                // CFT柱
                bRet &= createSectionModel(typeof(StbSecColumn_CFT));
                // RC梁
                bRet &= createSectionModel(typeof(StbSecBeam_RC));
                // S梁
                bRet &= createSectionModel(typeof(StbSecBeam_S));
                // SRC梁
                bRet &= createSectionModel(typeof(StbSecBeam_SRC));
                // S筋交い
                bRet &= createSectionModel(typeof(StbSecBrace_S));
                // RCｽﾗﾌﾞ
                bRet &= createSectionModel(typeof(StbSecSlab_RC));
                // ﾃﾞｯｷﾌﾟﾚｰﾄ
                bRet &= createSectionModel(typeof(StbSecSlab_Deck));
                // RC壁
                bRet &= createSectionModel(typeof(StbSecWall_RC));
                // RCﾌｰﾁﾝｸﾞ
                bRet &= createSectionModel(typeof(StbSecFoundation_RC));
                // RCｸﾞﾗｲﾝﾄﾞｱﾝｶｰ
                bRet &= createSectionModel(typeof(StbSecPile_RC));
                // RC開口（開口補強筋）
                bRet &= createSectionModel(typeof(StbSecOpen_RC));

                // SteelSectionﾘｽﾄ（StbSecSteel)
                StbSeqCreateModelSectionSteel createModelSecSteel = new StbSeqCreateModelSectionSteel();
                // 入力対象データを設定する
                createModelSecSteel.ModelMng = this.ModelMng;
                // Every steel section in the source is read once. The records themselves are added
                // where a column, girder or brace section uses the shape, so this pass, which asks
                // for a girder shape and so refuses boxes and pipes, does not decide the result.
                foreach (AbstStbSecSteel stbModelSecSteelSection in sectionMngModel.SteelSecModelList)
                {
                    createModelSecSteel.StbModel = stbModelSecSteelSection;
                    createModelSecSteel.Do();
                }

                // MemberList
                foreach (AbstStbMember modelMember in createInfSection.MemberModelList)
                {
                    // Each member is converted inside its own try, so an exception for one member
                    // is logged and the loop moves on; such a failure does not lower bRet.
                    try
                    {
                        // 対応するstbInfSectionを取得する
                        StbInfSection infSection = this.ModelMng.SectionList.Find(inf =>
                        {
                            // Only StbInfSectionMember entries whose MemberModelList contains this
                            // member match; Find returns the first match, or null when none
                            // matches, and null is still passed on as infSection.
                            bool bFound = false;

                            // 情報の断面が部材かどうかチェック
                            StbInfSectionMember secMember = inf as StbInfSectionMember;
                            if (secMember == null)
                            {
                                return bFound;
                            }

                            // 情報に部材が含まれているかチェック
                            if (!secMember.MemberModelList.Contains(modelMember))
                            {
                                return bFound;
                            }
                            bFound = true;
                            return bFound;

                        });

                        // シーケンス作成変更（部材、断面の共通化）
                        bRet &= createModelMemberSeq(modelMember, infSection);
                    }
                    catch (System.Exception)
                    {
                        // The message carries the member's Id and its ToString text; the
                        // exception's own message is not included.
                        string strErrorMes = String.Format(
                            "||ID:{0} {1}の変換時にｴﾗｰが発生しました。||", modelMember.Id, modelMember.ToString());
                        SystemLog.Log(strErrorMes, Category.Exception, Priority.High);
                    }
                }


            }
            catch (System.Exception e)
            {
                // Any error outside the member loop ends the remaining steps; it is logged and the
                // run reports failure.
                bRet = false;
                string strErrorMes = string.Format("||StbSeqCreateModelAsp.Do: Aspﾌｧｲﾙ生成ｴﾗｰ[{0}])||", e.Message);
                SystemLog.Log(strErrorMes, Category.Exception, Priority.High);

            }
            // False if any stage returned false or an exception escaped a stage outside the member
            // loop.
            return bRet;
        }

        #region Private プロパティ

        // モデル管理
        private StbSeq.Model.StbMngModel m_mngModel;

        /// <summary>
        /// モデル管理クラス
        /// </summary>
        public StbMngModel ModelMng
        {
            // Created on first read and kept afterwards; with no setter, every child sequence
            // given ModelMng shares this one instance and the records it collects.
            get
            {
                if (this.m_mngModel == null)
                {
                    this.m_mngModel = new StbMngModel();
                }
                return this.m_mngModel;
            }

        }

        #endregion

        #region Private メソッド

        /// <summary>
        /// Builds the section records for one section type. It collects every SectionList entry
        /// whose SectionModel is exactly that type, so subtypes do not match. It then groups
        /// entries that would give the same record and runs the section sequence for the first
        /// entry of each group only.
        /// </summary>
        private bool createSectionModel(System.Type typeModelSection)
        {
            bool bRet = true;
            try
            {
                StbLstSection listSame = new StbLstSection();
                // Section情報リスト
                foreach (StbInfSection datSection in this.ModelMng.SectionList)
                {
                    try
                    {
                        // An entry whose SectionModel is null throws here; the exception is logged
                        // and the entry is skipped without lowering bRet.
                        if (datSection.SectionModel.GetType() != typeModelSection)
                        {
                            continue;
                        }
                        listSame.Add(datSection);
                    }
                    catch (System.Exception e)
                    {
                        String strErrorMes = string.Format("||createSectionModelｴﾗｰ[{0}])||", e.Message);
                        SystemLog.Log(strErrorMes, Category.Exception, Priority.High);
                    }
                }


                // 同一の断面で集計を行う
                System.Collections.Generic.IEnumerable<System.Linq.IGrouping<string, StbInfSection>> lstGroup;

                // Column, beam and brace sections are keyed by name, StoryId and MemberType, other
                // types by name and MemberType only; e.g. RC column C1 used on two stories gives
                // two keys and two records, while wall W1 on two stories gives one.
                if ((typeModelSection == typeof(StbSecColumn_RC)) ||
                    (typeModelSection == typeof(StbSecColumn_S)) ||
                    (typeModelSection == typeof(StbSecColumn_SRC)) ||
                    (typeModelSection == typeof(StbSecColumn_CFT)) ||
                    (typeModelSection == typeof(StbSecBeam_RC)) ||
                    (typeModelSection == typeof(StbSecBeam_S)) ||
                    (typeModelSection == typeof(StbSecBeam_SRC)) ||
                    (typeModelSection == typeof(StbSecBrace_S)))
                {
                    lstGroup = listSame.GroupBy(inf => inf.AspCommonSectionName + "," + inf.StoryId + "," + inf.MemberType);
                }
                else
                {
                    lstGroup = listSame.GroupBy(inf => inf.AspCommonSectionName + "," + inf.MemberType);
                }

                // GroupBy yields groups in order of first appearance and keeps element order, so
                // the entry chosen from each group is the first one in SectionList.
                foreach (System.Linq.IGrouping<string, StbInfSection> group in lstGroup)
                {
                    // グループ毎に最初の一つのSectionだけを出力する
                    foreach (StbInfSection infSection in group)
                    {
                        AbstStbModelSec stbSection = infSection.SectionModel;
                        bRet &= createModelSectionSeq(stbSection, infSection);
                        // Leaves the inner loop after the first entry, so only that entry's
                        // section sequence runs for the group.
                        break;
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception outside the per-entry filter, including one thrown by a section
                // sequence, abandons the remaining groups of this type and returns false; Do still
                // moves on to the next type.
                bRet = false;
                string strErrorMes = string.Format("||createSectionModel: Aspﾌｧｲﾙ生成ｴﾗｰ[{0}]||", typeModelSection.Name);
                SystemLog.Log(strErrorMes, Category.Exception, Priority.High);

            }
            return bRet;
        }

        /// <summary>
        /// Protected helpers that route messages to SystemLog: errors as Exception with High
        /// priority, information as Info with Low priority.
        /// </summary>
        protected void logError(string strMessage)
        {
            // ログ出力
            SystemLog.Log(strMessage, Category.Exception, Priority.High);
        }

        protected void logInfomation(string strMessage)
        {
            // ログ出力
            SystemLog.Log(strMessage, Category.Info, Priority.Low);
        }

        /// <summary>
        /// Runs the API-data sequence first and then the member-data sequence for a member. Piles
        /// get an API record only. A strip footing is written with the foundation girder it sits
        /// on (API, member and section), so the strip member itself, like member types not
        /// listed, gets neither and returns true.
        /// </summary>
        private bool createModelMemberSeq(AbstStbMember modelMember, StbInfSection infSection)
        {
            bool bRet = true;
            StbSeqCreateModelAbst seqModelApi = null;
            StbSeqCreateModelAbst seqModelMember = null;

            // Dispatch compares exact runtime types, so a subclass of a listed member type matches
            // no branch; both sequences then stay null and the method returns true without adding
            // records.
            System.Type typeModelMember = modelMember.GetType();
            // StbColumn or StbPosts
            if ((typeModelMember == typeof(StbColumn)) ||
                (typeModelMember == typeof(StbPosts)))
            {
                // APIﾃﾞｰﾀ
                seqModelApi = Activator.CreateInstance(typeof(StbSeqCreateModelApiColumn)) as StbSeqCreateModelAbst;
                // 部材ﾃﾞｰﾀ
                seqModelMember = Activator.CreateInstance(typeof(StbSeqCreateModelMemberColumn)) as StbSeqCreateModelAbst;
            }
            // StbGirder or StbBeam
            else if ((typeModelMember == typeof(StbGirder)) ||
                    (typeModelMember == typeof(StbBeam)))
            {
                // APIﾃﾞｰﾀ
                seqModelApi = Activator.CreateInstance(typeof(StbSeqCreateModelApiGirder)) as StbSeqCreateModelAbst;
                // 部材ﾃﾞｰﾀ
                seqModelMember = Activator.CreateInstance(typeof(StbSeqCreateModelMemberGirder)) as StbSeqCreateModelAbst;
            }
            // StbBrace
            else if ((typeModelMember == typeof(StbBrace)))
            {
                // APIﾃﾞｰﾀ
                seqModelApi = Activator.CreateInstance(typeof(StbSeqCreateModelApiBrace)) as StbSeqCreateModelAbst;
                // 部材ﾃﾞｰﾀ
                seqModelMember = Activator.CreateInstance(typeof(StbSeqCreateModelMemberBrace)) as StbSeqCreateModelAbst;
            }
            // StbSlab
            else if ((typeModelMember == typeof(StbSlab)))
            {
                // APIﾃﾞｰﾀ
                seqModelApi = Activator.CreateInstance(typeof(StbSeqCreateModelApiSlab)) as StbSeqCreateModelAbst;
                // 部材ﾃﾞｰﾀ
                seqModelMember = Activator.CreateInstance(typeof(StbSeqCreateModelMemberSlab)) as StbSeqCreateModelAbst;
            }
            // StbWall
            else if ((typeModelMember == typeof(StbWall)))
            {
                // APIﾃﾞｰﾀ
                seqModelApi = Activator.CreateInstance(typeof(StbSeqCreateModelApiWall)) as StbSeqCreateModelAbst;
                // 部材ﾃﾞｰﾀ
                seqModelMember = Activator.CreateInstance(typeof(StbSeqCreateModelMemberWall)) as StbSeqCreateModelAbst;
            }
            //StbFooting
            else if ((typeModelMember == typeof(StbFooting)))
            {
                // APIﾃﾞｰﾀ
                seqModelApi = Activator.CreateInstance(typeof(StbSeqCreateModelApiFndFooting)) as StbSeqCreateModelAbst;
                // 部材ﾃﾞｰﾀ
                seqModelMember = Activator.CreateInstance(typeof(StbSeqCreateModelMemberFndFooting)) as StbSeqCreateModelAbst;
            }
            //StbPile
            else if ((typeModelMember == typeof(StbPile)))
            {
                // APIﾃﾞｰﾀ
                seqModelApi = Activator.CreateInstance(typeof(StbSeqCreateModelApiPile)) as StbSeqCreateModelAbst;
            }


            // The API sequence runs before the member sequence, and both receive the same manager,
            // section information and member; a false from the API step does not stop the member
            // step.
            if (seqModelApi != null)
            {
                // APIの作成
                seqModelApi.ModelMng = this.ModelMng;
                seqModelApi.SectionInf = infSection;
                seqModelApi.StbModel = modelMember;
                bRet &= seqModelApi.Do();
            }
            if (seqModelMember != null)
            {
                // 部材ﾃﾞｰﾀの作成
                seqModelMember.ModelMng = this.ModelMng;
                seqModelMember.SectionInf = infSection;
                seqModelMember.StbModel = modelMember;
                bRet &= seqModelMember.Do();
            }

            return bRet;
        }

        /// <summary>
        /// 各変換ｸﾗｽを分岐
        /// </summary>
        private bool createModelSectionSeq(AbstStbModelSec modelSection, StbInfSection infSection)
        {
            bool bRet = true;

            // Exact-type dispatch as in createModelMemberSeq; an unmatched type leaves
            // seqModelSection null.
            System.Type typeSection = modelSection.GetType();
            StbSeqCreateModelAbst seqModelSection = null;
            // StbSection(StbSecColumn_RC)の場合
            if (typeSection == typeof(StbSecColumn_RC))
            {
                seqModelSection = Activator.CreateInstance(typeof(StbSeqCreateModelSectionColumnRC)) as StbSeqCreateModelAbst;
            }
            // StbSecColumn_Sの場合
            else if (typeSection == typeof(StbSecColumn_S))
            {
                seqModelSection = Activator.CreateInstance(typeof(StbSeqCreateModelSectionColumnS)) as StbSeqCreateModelAbst;
            }
            // StbSecColumn_SRCの場合
            else if (typeSection == typeof(StbSecColumn_SRC))
            {
                seqModelSection = Activator.CreateInstance(typeof(StbSeqCreateModelSectionColumnSRC)) as StbSeqCreateModelAbst;
            }
            // StbSecColumn_CFTの場合
            else if (typeSection == typeof(StbSecColumn_CFT))
            {
                seqModelSection = Activator.CreateInstance(typeof(StbSeqCreateModelSectionColumnCFT)) as StbSeqCreateModelAbst;
            }
            // StbSecBeam_RCの場合（布基礎付きの基礎梁は布基礎断面）
            else if (typeSection == typeof(StbSecBeam_RC))
            {
                // An RC beam section whose information is StbInfSectionFndStrip goes to the
                // strip-footing section sequence instead of the RC girder one.
                seqModelSection = Activator.CreateInstance(infSection is StbInfSectionFndStrip ? typeof(StbSeqCreateModelSectionFootingStripRC) : typeof(StbSeqCreateModelSectionGirderRC)) as StbSeqCreateModelAbst;
            }
            // StbSecBeam_Sの場合
            else if (typeSection == typeof(StbSecBeam_S))
            {
                seqModelSection = Activator.CreateInstance(typeof(StbSeqCreateModelSectionGirderS)) as StbSeqCreateModelAbst;
            }
            // StbSecBeam_SRCの場合
            else if (typeSection == typeof(StbSecBeam_SRC))
            {
                seqModelSection = Activator.CreateInstance(typeof(StbSeqCreateModelSectionGirderSRC)) as StbSeqCreateModelAbst;
            }
            // StbSecBrace_Sの場合
            else if (typeSection == typeof(StbSecBrace_S))
            {
                seqModelSection = Activator.CreateInstance(typeof(StbSeqCreateModelSectionBraceS)) as StbSeqCreateModelAbst;
            }
            // StbSecSlab_RCの場合
            else if (typeSection == typeof(StbSecSlab_RC))
            {
                seqModelSection = Activator.CreateInstance(typeof(StbSeqCreateModelSectionSlabRC)) as StbSeqCreateModelAbst;
            }
            // StbSecSlab_Deckの場合
            else if (typeSection == typeof(StbSecSlab_Deck))
            {
                seqModelSection = Activator.CreateInstance(typeof(StbSeqCreateModelSectionSlabDeck)) as StbSeqCreateModelAbst;
            }
            // StbSecWall_RCの場合
            else if (typeSection == typeof(StbSecWall_RC))
            {
                seqModelSection = Activator.CreateInstance(typeof(StbSeqCreateModelSectionWallRC)) as StbSeqCreateModelAbst;
            }
            // StbSecFoundation_RCの場合（布基礎の断面は基礎梁側で作成する）
            else if (typeSection == typeof(StbSecFoundation_RC) && !(infSection is StbInfSectionFndStrip))
            {
                seqModelSection = Activator.CreateInstance(typeof(StbSeqCreateModelSectionFootingRC)) as StbSeqCreateModelAbst;
            }
            // StbSecPile_RC(杭)の場合
            else if (typeSection == typeof(StbSecPile_RC))
            {
                seqModelSection = Activator.CreateInstance(typeof(StbSeqCreateModelSectionPileRC)) as StbSeqCreateModelAbst;
            }
            // StbSecOpen_RC(開口)の場合
            else if (typeSection == typeof(StbSecOpen_RC))
            {
                seqModelSection = Activator.CreateInstance(typeof(StbSeqCreateModelSectionOpenRC)) as StbSeqCreateModelAbst;
            }
            // When no branch matched, including a StbSecFoundation_RC with StbInfSectionFndStrip
            // information, nothing is built and the method returns true.
            if (seqModelSection != null)
            {
                seqModelSection.ModelMng = this.ModelMng;
                seqModelSection.SectionInf = infSection;
                seqModelSection.StbModel = modelSection;
                bRet &= seqModelSection.Do();

            }
            return bRet;
        }

        #endregion

    }
}
