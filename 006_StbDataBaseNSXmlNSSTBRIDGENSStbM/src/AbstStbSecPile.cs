using System.Collections.Generic;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// 杭の断面抽象クラス
    /// </summary>
    public class AbstStbSecPile : AbstStbModelSec
    {
    }

	#region StbModelSecPile
	/// <summary>
	/// 杭の断面抽象クラスオブジェクト
	/// </summary>
	public class StbLstModelSecPile : List< AbstStbSecPile > { }
	#endregion
}
