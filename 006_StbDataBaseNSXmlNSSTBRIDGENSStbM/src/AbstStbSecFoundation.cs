using System.Collections.Generic;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	/// <summary>
	/// 基礎の断面抽象クラス
	/// </summary>
    public class AbstStbSecFoundation : AbstStbModelSec
    {
    }

	#region StbModelSecFnd
	/// <summary>
	/// 基礎の断面抽象クラスオブジェクト
	/// </summary>
	public class StbLstModelSecFnd : List< AbstStbSecFoundation > { }
	#endregion
}
