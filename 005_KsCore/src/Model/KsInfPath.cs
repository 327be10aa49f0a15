/*
 * Checks a file path held in Name and records each problem as a bit flag in PathErrorEnum. The
 * IDataErrorInfo indexer turns those flags into a message for data binding. IsFileValid runs the
 * base checks and replaces the flags. IsReadFileValid and IsWriteFileValid call it first and then
 * OR in one extra flag, so their results include the base flags. Relative names are resolved
 * against the current directory by Path.GetFullPath.
 */
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.ComponentModel;
using System.Linq;
using System.IO;

namespace KsCore.Model
{
	#region 列挙
	/// <summary>
	/// Each value except Null is its own bit, so several errors can be held at once;
	/// FileNameInvalid | FolderNotExist is 0x0A.
	/// </summary>
	public enum KsEnumErrorPath
	{
		Null = 0x00,
		NameUndefined = 0x1,
		FileNameInvalid = 0x02,

		PathNameInvalid = 0x04,
		FolderNotExist = 0x08,
		FileNotExist = 0x10,
		ShareInValid = 0x20,
	}

	public static class KsExEnumErrorPath
	{
		/// <summary>
		/// Returns only one message, for the first set flag in the order below, so 0x0A reports the
		/// file name error; Null gives an empty string.
		/// </summary>
		public static string ToStringEx( this KsEnumErrorPath enumErrorPath )
		{
			string strOut = string.Empty;

			if (enumErrorPath.Is(KsEnumErrorPath.NameUndefined))
			{
				strOut = "名前が未設定です。";
			}
			else if (enumErrorPath.Is(KsEnumErrorPath.FileNameInvalid))
			{
				strOut = "ファイル名が無効です。";
			}
			else if (enumErrorPath.Is(KsEnumErrorPath.PathNameInvalid))
			{
				strOut = "フォルダ名が無効です。";
			}
			else if (enumErrorPath.Is(KsEnumErrorPath.FolderNotExist))
			{
				strOut = "フォルダが存在しません。";
			}
			else if (enumErrorPath.Is(KsEnumErrorPath.FileNotExist))
			{
				strOut = "ファイルが存在しません。";
			}
			else if (enumErrorPath.Is(KsEnumErrorPath.ShareInValid))
			{
				strOut = "アクセス権限がありません。";
			}

			return strOut;
		}

		/// <summary>
		/// True only when every bit of enumErrorFileValue is set; a check against Null is always
		/// true because x &amp; 0 equals 0.
		/// </summary>
		public static bool Is(this KsEnumErrorPath enumErrorFile, KsEnumErrorPath enumErrorFileValue)
		{
			bool b = false;

			if ((enumErrorFile & enumErrorFileValue) == enumErrorFileValue)
			{
				b = true;
			}

			return b;
		}
	}
	#endregion

	public class KsInfPath : KsInfName, IDataErrorInfo
	{
		#region クラス変数
		/// <summary>
		/// Filled once by the static constructor and shared by all instances.
		/// </summary>
		private static char[] s_aryCharInvalidPath;
		private static char[] s_aryCharInvalidFile;
		#endregion

		#region コンストラクタ
		static KsInfPath()
		{
			s_aryCharInvalidPath = Path.GetInvalidPathChars( );
			s_aryCharInvalidFile = Path.GetInvalidFileNameChars( );
		}
		#endregion

		#region プロパティ
		private KsEnumErrorPath m_enumErrorPath;
		public KsEnumErrorPath PathErrorEnum
		{
			get
			{
				return m_enumErrorPath;
			}

			set
			{
				this.m_enumErrorPath = value;
				this.RaisePropertyChanged(() => this.PathErrorEnum );
			}
		}

		#endregion


		#region メソッド
		public bool IsReadFileValid()
		{
			KsEnumErrorPath errorPath = KsEnumErrorPath.Null;
			bool bRet = this.IsFileValid();
			// The existence check runs only when the base checks passed.
			if (bRet)
			{
				string strPathFile = Path.GetFullPath(this.Name);
				if (!File.Exists(strPathFile))
				{
					errorPath = errorPath | KsEnumErrorPath.FileNotExist;
				}
			}

			// PathErrorEnum still holds the flags set by IsFileValid, so OR keeps them alongside
			// the new one.
			this.PathErrorEnum = this.PathErrorEnum | errorPath;

			bRet = true;
			if (this.PathErrorEnum != KsEnumErrorPath.Null)
			{
				bRet = false;
			}

			return bRet;
		}


		public bool IsWriteFileValid()
		{
			KsEnumErrorPath errorPath = KsEnumErrorPath.Null;
			bool bRet = this.IsFileValid();
			if (bRet)
			{
				string strPathFile = Path.GetFullPath(this.Name);
				if (File.Exists(strPathFile))
				{
					// An existing read-only file is flagged ShareInValid; a file that does not
					// exist is not an error here.
					FileAttributes atr = File.GetAttributes(strPathFile);
					if ((atr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
					{
						errorPath = errorPath | KsEnumErrorPath.ShareInValid;
					}
				}
			}

			this.PathErrorEnum = this.PathErrorEnum | errorPath;

			bRet = true;
			if( this.PathErrorEnum != KsEnumErrorPath.Null )
			{
				bRet = false;
			}

			return bRet;
		}


		public bool IsFileValid( )
		{
			KsEnumErrorPath errorPath = KsEnumErrorPath.Null;

			// A null or blank name stops here with NameUndefined alone.
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				errorPath = errorPath | KsEnumErrorPath.NameUndefined;
			}
			else
			{
				// The nested try blocks decide which flag an exception sets. An exception from
				// GetFileName or GetFullPath sets FileNameInvalid, one from GetDirectoryName or
				// the folder character test sets PathNameInvalid, and one from Directory.Exists
				// sets FolderNotExist.
				try
				{
					String strFileName = Path.GetFileName(this.Name);
					if( !this.isFileNameValid(strFileName) )
					{
						errorPath = errorPath | KsEnumErrorPath.FileNameInvalid;
					}

					String strPathFile = Path.GetFullPath(this.Name);

					try
					{
						String strPathFolder = Path.GetDirectoryName(strPathFile);
						if (!isFolderNameValid(strPathFolder))
						{
							errorPath = errorPath | KsEnumErrorPath.PathNameInvalid;
						}

						try
						{
							if (!Directory.Exists(strPathFolder))
							{
								errorPath = errorPath | KsEnumErrorPath.FolderNotExist;
							}
						}
						catch
						{
							errorPath = errorPath | KsEnumErrorPath.FolderNotExist;
						}
					}
					catch
					{
						errorPath = errorPath | KsEnumErrorPath.PathNameInvalid;
					}



				}
				catch
				{
					errorPath = errorPath | KsEnumErrorPath.FileNameInvalid;
				}
			}

			// This is an assignment, not an OR, so each call clears the flags left by earlier
			// checks.
			this.PathErrorEnum = errorPath;

			bool bRet = true;
			if( errorPath != KsEnumErrorPath.Null )
			{
				bRet = false;
			}


			return bRet;
		}

		#region 小メソッド
		private bool isFolderNameValid(string strPath)
		{
			// True when the folder path contains none of the characters that
			// Path.GetInvalidPathChars reports.
			return !s_aryCharInvalidPath.Any(ch => strPath.Contains(ch));
		}

		private bool isFileNameValid(string strFile)
		{
			return !s_aryCharInvalidFile.Any(ch => strFile.Contains(ch));
		}
		#endregion

		#endregion

		#region メソッド(IDataErrorInfo)
		public string Error
		{
			get
			{
				// Returns the same fixed message whatever the flags hold.
				return "ファイル名が無効です。";
			}
		}

		public string this[string columnName]
		{
			get
			{
				string strMsg = string.Empty;

				switch( columnName )
				{
					// Reading the Name error runs IsWriteFileValid, which also rewrites
					// PathErrorEnum and raises its change notification; any other column name
					// gives an empty string.
					case "Name":
						this.IsWriteFileValid();
						strMsg = this.PathErrorEnum.ToStringEx();
						break;
				}

				return strMsg;

			}
		}
		#endregion
	}
}
