/*
 * Holds an ST_BRIDGE model alongside layer, section and ASP model lists, each created the first
 * time its property is read. ASP models are registered through a private numbering table that is
 * kept next to ModelList. AddModel asks the table for a matching model and adds to both the table
 * and the list only when it finds none. RemoveModel clears one model type from both. The Find
 * methods query only the table and never ModelList, so models should enter and leave through these
 * methods to keep the two in step.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using StbDataBase.NSXml;
using AspDataBase.Model;

namespace StbSeq.Model
{
    /// <summary>
    /// STBモデル、ASPモデルの管理クラス
    /// </summary>
    public class StbMngModel
    {
         #region プロパティ
        /// <summary>StBridge</summary>
        public ST_BRIDGE StBridgeMngModel{get; set;}

        /// <summary>レイヤーリスト</summary>
        public StbLstLayer LayerList
        {
            get
            {
                if (this.m_lstLayer == null)
                {
                    this.m_lstLayer = new StbLstLayer();
                }
                return this.m_lstLayer;
            }
        }

        /// <summary>断面リスト</summary>
        public StbLstSection SectionList
        {
            get
            {
                if (this.m_lstSection == null)
                {
                    this.m_lstSection = new StbLstSection();
                }
                return this.m_lstSection;
            }
        }

        /// <summary>ASPモデルリスト</summary>
        public AspLstModel ModelList
        {
            get
            {
                if (this.m_lstModel == null)
                {
                    this.m_lstModel = new AspLstModel();
                }
                return this.m_lstModel;
            }
        }
        #endregion

        #region メンバ変数
        /// <summary>
        /// The backing fields start null and are created on demand by their property getters.
        /// </summary>
        StbLstLayer m_lstLayer = null;
        StbLstSection m_lstSection = null;
        AspLstModel m_lstModel = null;
        StbMngLstNoModel m_mngLstNoModel = null;
      #endregion


        #region メソッド

        #region 公開
        /// <summary>
        /// ASPモデルセット
        /// </summary>
        /// <param name="modelAsp"></param>
        public int AddModel(AspModelAbst modelAsp)
        {
            // Returns the number the table assigns to a new model, or the No of the match it
            // already holds. A repeated add that the table matches therefore gets the earlier
            // number and no second list entry.
            int retNo =0;
            AspModelAbst modelSch = this.FindModel(modelAsp);

            if (modelSch == null)
            {
                retNo = this.modelNoListMng.AddModel(modelAsp);
                this.ModelList.Add(modelAsp);
            }
            else
            {
                retNo = modelSch.No;
            }

            return retNo;
        }

        /// <summary>
        /// 指定の型のモデルを削除する
        /// </summary>
        /// <param name="typeModelAsp"></param>
        public void RemoveModel(Type typeModelAsp)
        {
            //NO管理テーブルからも削除する
            this.modelNoListMng.RemoveModel(typeModelAsp);

            //リストから削除する
            for (int index = this.ModelList.Count - 1; index >= 0; index--)
            {
                // The loop walks backward so that a removal does not make it skip the element that
                // shifts into the current index.
                AspModelAbst model = this.ModelList[index];
                // Null entries are skipped and stay in the list.
                if (model != null)
                {
                    // Only an exact runtime type matches, so instances of subclasses of
                    // typeModelAsp are kept.
                    if (model.GetType() == typeModelAsp)
                    {
                        //リストから削除
                        this.ModelList.Remove(model);
                    }
                }
            }
        }

        /// <summary>
        /// モデルの取得
        /// </summary>
        /// <param name="modelAsp"></param>
        /// <returns>リストから見つからなかった場合にはnull</returns>
        public AspModelAbst FindModel(AspModelAbst modelAsp)
        {
            // The lookup is answered by the numbering table alone.
            return this.modelNoListMng.FindModel(modelAsp);
        }

        /// <summary>
        /// モデルの取得
        /// </summary>
        /// <param name="typeModelApi"></param>
        /// <param name="idMember"></param>
        /// <returns>リストから見つからなかった場合にはnull</returns>
        public AspModelAbst FindApiModel(Type typeModelApi, int idMember)
        {
            return this.modelNoListMng.FindApiModel(typeModelApi, idMember);
        }

        #endregion

        #region 非公開
        /// <summary>
        /// モデル情報を管理するクラス
        /// </summary>
        private StbMngLstNoModel modelNoListMng
        {
            get
            {
                // Created on first use, so every public method can rely on it without setup.
                if (this.m_mngLstNoModel == null)
                {
                    this.m_mngLstNoModel = new StbMngLstNoModel();
                }
                return this.m_mngLstNoModel;
            }
        }
        #endregion
      #endregion

    }
}
