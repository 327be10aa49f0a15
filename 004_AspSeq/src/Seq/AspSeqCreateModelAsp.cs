using System;

using AspDataBase;
using AspDataBase.Model;

namespace AspSeq.Seq
{
	/// <summary>
	/// 生データ -> モデルデータ 生成
	/// </summary>
	public class AspSeqCreateModelAsp
	{
		/// <summary>
		/// 生データのキャッシュ
		/// </summary>
		public AspLstRecord RecordList { get; set; }

		/// <summary>
		/// モデルのキャッシュ
		/// </summary>
		private AspLstModel m_lstModelAsp;
		public AspLstModel ModelList
		{
			get
			{
				// The list is created on first access, so this property never returns null.
				if( m_lstModelAsp == null )
				{
					m_lstModelAsp = new AspLstModel();
				}
				return m_lstModelAsp;
			}
		}


		/// <summary>
		/// 実行命令式
		/// </summary>
		public bool Do()
		{
			bool result = true;

			foreach( AspInfRecord itemRecord in RecordList )
			{
				Type modelTypeExt = AspExEnumRecord.AspModelType( itemRecord.RecordEnum );
				if( modelTypeExt == null )
				{
					continue;
				}

				// モデル生成
				AspModelAbst modelAbst = Activator.CreateInstance( modelTypeExt ) as AspModelAbst;
				if( modelAbst == null )
				{
					continue;
				}
				// result becomes false if any record fails to read, even when later records
				// succeed. Records that fail to read are skipped and are
				// not added.
				bool readResult = modelAbst.Read( itemRecord );
				result &= readResult;
				if( readResult )
				{
					ModelList.Add( modelAbst );
				}
			}
			return result;
		}
	}
}
