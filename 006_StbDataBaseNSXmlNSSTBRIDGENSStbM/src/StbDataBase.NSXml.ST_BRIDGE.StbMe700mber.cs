/*
 * X-direction grid axis; StbModel reads StbX_Axis elements in StbAxes into it.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// X通り芯モデル
    /// </summary>
    public class StbX_Axis : StbXY_Axis
    {
        public StbX_Axis() : base()
        {
        }
    }
}
