/*
 * Writes the stress analysis input file. Do opens AspFilePathName for overwrite in Shift_JIS, and
 * for each AspEnumRecord value in order, write emits the models of ModelList whose type matches
 * that record. Each record group is headed by the record name, written once before its first
 * model, and each model writes its own lines through its Write method. Output only happens when
 * IsApiRecord is true and the model type is in the fixed list in write. Errors during writing are
 * logged and make Do return false.
 */
using System;
using System.Text;
using System.IO;
using AspDataBase.Model;
using static DordeVex.Framework.ObviVo;
using Microsoft.Practices.Prism.Logging;

namespace AspSeq.Seq
{
	/// <summary>応力解析用</summary>
	/// <remarks>応力解析用のデータを格納したs01.txtファイルを作る</remarks>
	public class AspSeqWrite
	{
		//**************************************************************
		//I/F
		//**************************************************************
		#region 自

		private string m_strPathFileAsp;
		/// <summary>
		/// 応力解析ファイルのパス
		/// </summary>
		public string AspFilePathName
		{
			get { return m_strPathFileAsp; }
			set { m_strPathFileAsp = value; }
		}

		private AspLstModel m_lstModelAsp;
		/// <summary>
		/// 取り扱うモデルリスト
		/// </summary>
		public AspLstModel ModelList
		{
			get { return m_lstModelAsp; }
			set { m_lstModelAsp = value; }
		}

		/// <summary>
		/// 設計モデルからの記述か否か
		/// </summary>
		/// <value><c>true</c> if this instance is API record seial; otherwise, <c>false</c>.</value>
		public bool IsApiRecord { get; set; }

		#endregion


		//**************************************************************
		//処理
		//**************************************************************
		#region 応力解析ファイル出力

		/// <summary>応力解析ファイル出力</summary>
		/// <returns>結果</returns>
		public bool Do()
		{
			// Results are combined with &=, so one false record makes Do return false while later
			// records are still written.
			bool bResult = true;

			//スト－ムでファイル開く
			using (StreamWriter sw = new StreamWriter(AspFilePathName, false, System.Text.Encoding.GetEncoding("Shift_JIS")))
			{
				try
				{
					// Enum.GetValues returns the members sorted by their underlying values, which
					// fixes the order of record groups in the file.
					foreach (AspEnumRecord enumAspRecord in Enum.GetValues(typeof(AspEnumRecord)))
					{
						//出力開始
						bResult &= write(sw, enumAspRecord);
					}
				}
				catch (Exception se) 
				{
					// An exception stops the loop, so records not yet written are missing from the
					// file and Do returns false. Errors opening the file occur before this try and
					// are not caught here.
					SystemLog.Log("||AspSeqWrite.Do: 書込エラー\t" + se.Message + "||", Category.Exception, Priority.Low);
					bResult = false;
				}
				finally
				{
					sw.Close();
				}
			}

			return bResult;
		}

		#endregion

		#region 指定出力

		/// <summary>
		/// 指定出力
		/// </summary>
		/// <param name="sw">ストリーム</param>
		/// <param name="enumRecord">指定出力</param>
		/// <returns>結果:×になったら、出力失敗</returns>
		private bool write(StreamWriter sw, AspEnumRecord enumRecord)
		{
			bool bResult = true;

			//指定出力
			Type typeModel = AspExEnumRecord.AspModelType(enumRecord);
			string strRecordName = null;
			if (typeModel != null)
				strRecordName = typeModel.Name;

			if (strRecordName != null)
			{
				//レコード名出力フラグ
				bool bRecordName = false;

				//指定レコードの出力
				foreach (AspModelAbst tmpModel in ModelList)
				{
					// Models are matched by short type name only, without namespace.
					if (tmpModel.GetType().Name == strRecordName)   //モデル名が一致しているとき
					{
						// When IsApiRecord is false, no model passes the check below, so nothing
						// is written for any record.
						Type typeCheckModel = tmpModel.GetType();

						//設計モデルの時だけ出力する

						if(this.IsApiRecord)
                        {
							//==================================
							//設計モデルからの記述
							//==================================
							if (typeCheckModel == typeof(Db001_AspModelTitle) ||
								typeCheckModel == typeof(Db002_AspModelMaterialBar) ||
								typeCheckModel == typeof(Db003_AspModelMaterialSteel) ||
								typeCheckModel == typeof(Db004_AspModelMaterialSteel) ||
								typeCheckModel == typeof(Db005_AspModelMaterialConcrete) ||
								typeCheckModel == typeof(Db006_AspModelNameFloor) ||
								typeCheckModel == typeof(Db007_AspModelNameAxis) ||
								typeCheckModel == typeof(Db008_AspModelNameFloorSub) ||
								typeCheckModel == typeof(Db009_AspModelNameSlope) ||
								typeCheckModel == typeof(Db010_AspModelNameSection) ||
								typeCheckModel == typeof(Db011_AspModelOrder) ||
								typeCheckModel == typeof(Db012_AspModelLayer) ||
								typeCheckModel == typeof(Db015_AspModelPlan) ||
								typeCheckModel == typeof(Db017_AspModelPlan) ||
								typeCheckModel == typeof(Db018_AspModelSlope) ||
								typeCheckModel == typeof(Db019_AspModelSlope) ||
								typeCheckModel == typeof(Db047_AspModelSectionColumn) ||
								typeCheckModel == typeof(Db062_AspModelSectionGirder) ||
								typeCheckModel == typeof(Db078_AspModelSectionBrace) ||
								typeCheckModel == typeof(Db080_AspModelSectionSlab) ||
								typeCheckModel == typeof(Db082_AspModelSectionWall) ||
								typeCheckModel == typeof(Db083_AspModelSectionOpen) ||
								typeCheckModel == typeof(Db087_AspModelSectionFoundation) ||
								typeCheckModel == typeof(Db091_AspModelSectionPile) ||
								typeCheckModel == typeof(Db096_AspModelSectionFoundationStrip) ||
								typeCheckModel == typeof(Db105_AspModelSectionTanzaiSteel) ||
								typeCheckModel == typeof(Db048_AspModelSectionColumn) ||
								typeCheckModel == typeof(Db049_AspModelSectionColumn) ||
								typeCheckModel == typeof(Db051_AspModelSectionColumnConcrete) ||
								typeCheckModel == typeof(Db052_AspModelSectionColumn) ||
								typeCheckModel == typeof(Db055_AspModelSectionHoop) ||
								typeCheckModel == typeof(Db057_AspModelSectionHoop) ||
								typeCheckModel == typeof(Db058_AspModelSectionColumn) ||
								typeCheckModel == typeof(Db059_AspModelSectionColumnSteel) ||
								typeCheckModel == typeof(Db065_AspModelSectionGirderSteel) ||
								typeCheckModel == typeof(Db066_AspModelSectionGirderConcrete) ||
								typeCheckModel == typeof(Db067_AspModelSectionGirderConcrete) ||
								typeCheckModel == typeof(Db068_AspModelSectionGirderBarMain) ||
								typeCheckModel == typeof(Db071_AspModelSectionGirderBarStp) ||
								typeCheckModel == typeof(Db073_AspModelSectionGirderBarWeb) ||
								typeCheckModel == typeof(Db074_AspModelSectionGirderBarSpace) ||
								typeCheckModel == typeof(Db075_AspModelGirderSteel) ||
								typeCheckModel == typeof(Db076_AspModelSectionGirderSteel) ||
								typeCheckModel == typeof(Db077_AspModelGirderSteel) ||
								typeCheckModel == typeof(Db081_AspModelSectionSlabBar) ||
								typeCheckModel == typeof(Db084_AspModelSectionWallBar) ||
								typeCheckModel == typeof(Db085_AspModelWallBarSpace) ||
								typeCheckModel == typeof(Db086_AspModelSectionOpenBar) ||
								typeCheckModel == typeof(Db088_AspModelSectionFoundationConcrete) ||
								typeCheckModel == typeof(Db089_AspModelSectionFoundationBar) ||
								typeCheckModel == typeof(Db090_AspModelSectionFoundationBarTaper) ||
								typeCheckModel == typeof(Db092_AspModelFoundationBarPile) ||
								typeCheckModel == typeof(Db093_AspModelSectionEarth) ||
								typeCheckModel == typeof(Db097_AspModelSectionFoundationStripConcrete) ||
								typeCheckModel == typeof(Db098_AspModelSectionFoundationStripBar) ||
								//設計モデル増分
								typeCheckModel == typeof(Db113_AspModelApiColumn) ||
								typeCheckModel == typeof(Db114_AspModelApiGirder) ||
								typeCheckModel == typeof(Db117_AspModelApiNode) ||
								typeCheckModel == typeof(Db115_AspModelApiSlab) ||
								typeCheckModel == typeof(Db116_AspModelApiSlab) ||
								typeCheckModel == typeof(Db119_AspModelApiSpace) ||
								typeCheckModel == typeof(Db120_AspModelApiSpace) ||
								typeCheckModel == typeof(Db118_AspModelApiWall)
								)
							{
									// The header is written only before the first listed model, so
									// a record with no such models leaves no header line.
									if (!bRecordName)
									{
										//レコード名出力
										sw.WriteLine(enumRecord.ToString());
										bRecordName = true;
									}
									//出力
									tmpModel.Write(sw,this.IsApiRecord);
							}
                        }
					}
				}
			}

			// bResult is not changed in this method; write errors arrive as exceptions handled in
			// Do.
			return bResult;
		}

		#endregion
	}

}
