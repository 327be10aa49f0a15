/*
 * Holds no data, so it is written as an empty element.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE
{
    /// <summary>
    /// IFC情報
    /// </summary>
    [XmlType("StbFromIfc")]
    public class StbFromIfc
    {
        public StbFromIfc()
        {
        }
    }
}
