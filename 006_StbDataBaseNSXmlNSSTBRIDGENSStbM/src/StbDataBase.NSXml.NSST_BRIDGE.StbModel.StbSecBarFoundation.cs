using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// 基礎断面鉄筋リスト
    /// </summary>
    public class StbLstBarFnd : List<AbstStbInfBarFnd>
    {

    }
}
