/*
 * Loads an ST-Bridge XML file from StbFilePathName into StBridgeMngModel through KsXmlSerialize.
 * Set the path before calling Do, and read the model afterwards.
 */
using System;
using KsCore.Framework;
using static DordeVex.Framework.ObviVo;
using Microsoft.Practices.Prism.Logging;
using StbDataBase.NSXml;

namespace StbSeq.Seq
{
	/// <summary>
	/// データ読込処理クラス
	/// </summary>
	public class StbSeqRead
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
			get;
			set;
		}

		/// <summary>
		/// データ読込処理
		/// </summary>
		public bool Do()
		{
			bool bRet = true;

			// STBファイル読込
			try
			{
				KsXmlSerialize<ST_BRIDGE> serializer = new KsXmlSerialize<ST_BRIDGE>();
				// A failed load is logged at high priority and rethrown, so the caller gets the
				// exception rather than a false return.
				StBridgeMngModel = serializer.Load(StbFilePathName);
			}
			catch (Exception ex)
			{
				string strLog = string.Format("||StbSeqRead.Do: STBファイル読込エラー[{0}])||", ex.Message);
				SystemLog.Log(strLog, Category.Exception, Priority.High);
				throw;
			}

			//-----------
			// 終了処理
			//-----------
			// nullチェック
			if (StBridgeMngModel == null)
			{
				// Returns false only when the load finishes without an exception but yields no
				// model.
				bRet = false;
			}

			return bRet;
		}
	}
}
