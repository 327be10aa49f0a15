/*
 * A List of StbSlabOffset with the parameterless constructor that XmlSerializer needs to build it.
 */
using System.Collections.Generic;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// StbSlabOffsetのリスト
    /// </summary>
    public class StbLstSlabOffset : List<StbSlabOffset>
    {
        public StbLstSlabOffset()
        {
        }
    }
}
