/*
 * Y-direction grid axis; StbModel reads StbY_Axis elements in StbAxes into it.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// Y通り芯モデル
    /// </summary>
    public class StbY_Axis : StbXY_Axis
    {
        public StbY_Axis() : base()
        {
        }
    }
}
