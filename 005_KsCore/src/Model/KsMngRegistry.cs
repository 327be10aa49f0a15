/*
 * Reads string values from the registry and uses them to find the registered local server of a COM
 * application. KsEnumIdProgApp names the applications, and ToStringEx maps each one to its ProgID.
 * GetApplicationFilePathName follows that ProgID to its CLSID and then reads the CLSID's
 * LocalServer32 value. All access goes through the single shared RegistryMng instance.
 */
using KsCore.Model;
using Microsoft.Win32;

namespace KsCore.Model
{
	#region 列挙
	public enum KsEnumIdProgApp
	{
		enumIdProgAppAccess,
		enumIdProgAppExcel,
		enumIdProgAppOutlook,
		enumIdProgAppPowerpoint,
		enumIdProgAppWord,
		enumIdProgAppFrontPage
	};

	public static class KsExEnumIdProgApp
	{
		/// <summary>
		/// Values outside the enum fall through the switch and give null.
		/// </summary>
		public static string ToStringEx( this KsEnumIdProgApp enumIdProg )
		{
			string strOut = null;
			switch (enumIdProg)
			{
				case KsEnumIdProgApp.enumIdProgAppAccess:
					strOut = "Access.Application";
					break;
				case KsEnumIdProgApp.enumIdProgAppExcel:
					strOut = "Excel.Application";
					break;
				case KsEnumIdProgApp.enumIdProgAppOutlook:
					strOut = "Outlook.Application";
					break;
				case KsEnumIdProgApp.enumIdProgAppPowerpoint:
					strOut = "Powerpoint.Application";
					break;
				case KsEnumIdProgApp.enumIdProgAppWord:
					strOut = "Word.Application";
					break;
				case KsEnumIdProgApp.enumIdProgAppFrontPage:
					strOut = "FrontPage.Application";
					break;
			}
			return strOut;
		}
	}
	#endregion
}

namespace KsCore.Framework
{
	public class KsMngRegistry
	{
		#region クラス変数
		/// <summary>
		/// Created once when the class initializes, and the private constructor keeps it the only
		/// instance.
		/// </summary>
		private static KsMngRegistry s_mngRegistry = new KsMngRegistry();
		public static KsMngRegistry RegistryMng
		{
			get
			{
				return s_mngRegistry;
			}
		}
		#endregion

		#region メソッド
		private KsMngRegistry()
		{
		}

		/// <summary>
		/// Opens the key read-only under HKEY_CURRENT_USER; a missing key or value gives null. A
		/// value that is not a string, such as a DWORD, makes the cast throw InvalidCastException.
		/// </summary>
		public string GetCurrentUserStringValue( string strKey, string strProperty )
		{
			string strOut = null;
			RegistryKey inKey = Registry.CurrentUser.OpenSubKey(strKey);
			if (inKey != null)
			{
				strOut = (string)inKey.GetValue(strProperty);
				inKey.Close();
			}
			return strOut;
		}

		/// <summary>
		/// Works the same way under HKEY_LOCAL_MACHINE.
		/// </summary>
		public string GetLocalMachineStringValue(string strKey, string strProperty)
		{
			string strOut = null;
			RegistryKey inKey = Registry.LocalMachine.OpenSubKey(strKey);
			if( inKey != null )
			{
				strOut = (string)inKey.GetValue(strProperty);
				inKey.Close();
			}
			return strOut;
		}

		public string GetApplicationFilePathName(KsEnumIdProgApp enumIdProgApp)
		{
			string strOut = null;
			string strIdProgApp = enumIdProgApp.ToStringEx();
			if (strIdProgApp != null)
			{
				// A null value name reads the key's default value. For Excel this reads
				// Software\Classes\Excel.Application\CLSID, and the CLSID found there selects the
				// Software\Classes\CLSID\{...}\LocalServer32 key whose default value is returned.
				// A null at either step makes the result null.
				string strClsId = this.GetLocalMachineStringValue("Software\\Classes\\" + strIdProgApp + "\\CLSID", null);
				if (strClsId != null)
				{
					strOut = this.GetLocalMachineStringValue("Software\\Classes\\CLSID\\" + strClsId + "\\LocalServer32", null);
				}

			}
			return strOut;
		}

		#endregion



	}
}
