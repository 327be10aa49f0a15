using System.Collections.Generic;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// スラブの断面抽象クラス
    /// </summary>
    public class AbstStbSecSlab : AbstStbModelSec
    {
    }

	#region StbModelSecSlab
	/// <summary>
	/// スラブの断面抽象クラスオブジェクト
	/// </summary>
	public class StbLstModelSecSlab : List< AbstStbSecSlab > { }
	#endregion
}
