/*
 * Named, captioned set of column entries that can be saved to and loaded from an XML file through
 * KsXmlSerialize. Clone and Load copy each column with KsInfColumn.Clone, so the result shares no
 * column objects with its source. Add keeps names unique by replacing an entry that has the same
 * name.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.ViewModel;
using System.IO;
using System.Xml.Serialization;
using KsCore.Framework;

namespace KsCore.Model
{
	[Serializable]
	public class KsInfMngColumn : KsInfName
	{
		#region プロパティ
		private string m_strCaption;
		public string Caption
		{
			get
			{
				return m_strCaption;
			}
			set
			{
				this.m_strCaption = value;
				this.RaisePropertyChanged( () => this.Caption );
			}
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// Both the getter and Add create the list on first use.
		/// </summary>
		private KsLstColumn m_lstColumn;	// 列情報
		public KsLstColumn ColumnList
		{
			get
			{
				if( this.m_lstColumn == null )
				{
					this.m_lstColumn = new KsLstColumn();
				}
				return this.m_lstColumn;
			}
		}
		#endregion


		#region メソッド
		public KsInfMngColumn Clone()
		{
			KsInfMngColumn infMngCol = new KsInfMngColumn();
			infMngCol.Name = this.Name;
			infMngCol.Caption = this.Caption;

			foreach (KsInfColumn infClm in this.ColumnList)
			{
				infMngCol.ColumnList.Add(infClm.Clone());
			}
			return infMngCol;
		}

		public void Add(KsInfColumn infColumn)
		{
			if (this.m_lstColumn == null)
			{
				this.m_lstColumn = new KsLstColumn();
			}

			// At most one same-named entry is removed. The loop breaks right after Remove because
			// changing the collection during foreach would throw. The new entry goes to the end,
			// so a replaced column loses its position.
			foreach (KsInfColumn inf in this.m_lstColumn)
			{
				if (inf.Name == infColumn.Name)
				{
					this.m_lstColumn.Remove(inf);
					break;
				}
			}
			this.m_lstColumn.Add(infColumn);
		}

		public bool Load(string strPathFile)
		{
			bool bRet = false;

			// A missing file returns false; read and parse errors are not caught and propagate to
			// the caller.
			if ( File.Exists(strPathFile) )
			{
				// 列情報を読み込む
				KsXmlSerialize<KsInfMngColumn> serialize = new KsXmlSerialize<KsInfMngColumn>();
				KsInfMngColumn infMngColumn = serialize.Load(strPathFile);

				if (infMngColumn != null)
				{
					this.Name = infMngColumn.Name;
					this.Caption = infMngColumn.Caption;
					// Loaded columns are appended to whatever ColumnList already holds; it is not
					// cleared first.
					foreach (KsInfColumn infColumn in infMngColumn.ColumnList)
					{
						this.ColumnList.Add(infColumn.Clone());
					}
					bRet = true;
				}
			}
			return bRet;

		}

		public bool Save(string strPathFile)
		{
			// bRet never changes, so this returns true whenever it returns, and write failures
			// surface as exceptions.
			bool bRet = true;

			// 作業ディレクトリを作成する
			String strFolder = Path.GetDirectoryName(strPathFile);
			// A bare file name has no folder part, so no directory is created and the path is
			// taken relative to the current directory.
			if (!String.IsNullOrEmpty(strFolder))
			{
				Directory.CreateDirectory(strFolder);
			}

			// 列情報を保存する
			KsXmlSerialize<KsInfMngColumn> serialize = new KsXmlSerialize<KsInfMngColumn>();
			serialize.Save( strPathFile, this );

			return bRet;
		}

		#endregion

	}
}
