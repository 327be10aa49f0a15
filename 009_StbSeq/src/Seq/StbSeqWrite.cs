/*
 * Saves StBridgeMngModel to the XML file at StbFilePathName. Do first calls RemoveEmpty to mark
 * every slab in the model's member list for serialization, and then saves through KsXmlSerialize.
 * Any exception is logged and turned into a false return instead of being rethrown.
 */
using System;
using StbDataBase.NSXml;
using StbDataBase.NSXml.NSST_BRIDGE;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using KsCore.Framework;
using static DordeVex.Framework.ObviVo;
using Microsoft.Practices.Prism.Logging;

namespace StbSeq.Seq
{
	/// <summary>
	/// データ保存処理クラス
	/// </summary>
	public class StbSeqWrite
	{
		// XMLファイル (*.xml) の保存パス
		private string m_strPathFileStb;

		/// <summary>
		/// ST-Bridgeファイル設定プロパティ
		/// </summary>
		public string StbFilePathName
		{
			get { return m_strPathFileStb; }
			set { m_strPathFileStb = value; }
		}
		// STBモデル
		public ST_BRIDGE StBridgeMngModel
		{
			// The getter is private, so outside code can only hand a model in. Set the model and
			// the path before calling Do.
			private get;
			set;
		}

        /// <summary>
        /// Walks Root_StbModel, MemberMngModel and SlabMemberModelList, stopping quietly if any of
        /// them is null, and sets IsSerialize to true on each slab. stb itself must not be null.
        /// </summary>
        public void RemoveEmpty(ST_BRIDGE stb)
        {
            StbModel stbModel = stb.Root_StbModel;
            if (stbModel != null)
            {
                StbMembers stbMembers = stbModel.MemberMngModel;
                if (stbMembers != null)
                {
                    StbLstModelMember slabs = stbMembers.SlabMemberModelList;
                    if (slabs != null)
                    {
                        foreach (StbSlab slab in slabs)
                        {
                            slab.IsSerialize = true;
                        }
                    }
                }
            }
        }

		/// <summary>
		/// データ保存処理
		/// </summary>
		public bool Do()
		{
            bool bRet = true;

			// STBファイル出力
			try
			{
				KsXmlSerialize<ST_BRIDGE> serializer = new KsXmlSerialize<ST_BRIDGE>();
                // Marking runs before Save so the slab flags are in place when the model is
                // written. A null model makes this call throw, and the catch turns that into
                // false.
                RemoveEmpty(StBridgeMngModel);
                serializer.Save(StbFilePathName, StBridgeMngModel);
			}
			catch (Exception ex)
			{
				string strLog = string.Format("||StbSeqWrite.Do: STBファイル書込エラー[{0}])||", ex.Message);
				SystemLog.Log(strLog, Category.Exception, Priority.High);
				bRet = false;
			}

			//-----------
			// 終了処理
			//-----------
			// nullチェック
			if (StBridgeMngModel == null)
			{
				// A null model always yields false, whether or not an exception was caught first.
				bRet = false;
			}

			return bRet;
		}
	}
}
