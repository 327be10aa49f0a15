/*
 * Wall section base type mapped to the XML type name _StbSecWall, with a list type that collects
 * wall sections under _StbSecWalls.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
	/// 壁の断面抽象クラス
	/// </summary>
    [XmlType("_StbSecWall")]
    public class AbstStbSecWall : AbstStbModelSec
    {
		public AbstStbSecWall(){}
	}

	#region StbModelSecWall
	/// <summary>
	/// 壁の断面
	/// </summary>
	[XmlType("_StbSecWalls")]
	public class StbLstModelSecWall : List< AbstStbSecWall > { }
	#endregion
}
