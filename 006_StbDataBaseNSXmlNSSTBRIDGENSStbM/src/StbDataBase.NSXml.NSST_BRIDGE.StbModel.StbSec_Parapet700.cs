using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// パラペットの鉄筋配置List(パラペットの辺筋の集合)
    /// </summary>
    public class LstStbSecParapetEdge : List<StbSecParapetEdge>
    {

    }
}
