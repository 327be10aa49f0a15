using System.Collections.Generic;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
	/// 開口の断面抽象クラス
	/// </summary>
    public class AbstStbSecOpen : AbstStbModelSec
    {
    }

	#region StbModelSecElement

	/// <summary>
	/// 開口の断面抽象クラスオブジェクト
	/// </summary>
	public class StbLstModelSecOpen : List< AbstStbSecOpen > { }
	#endregion
}
