/*
 * A list of StbSecInside_And_Outside bar records, each with a placement and a "pos2" range.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbLstBarWallDouble2 : List<StbSecInside_And_Outside>
    {
        #region Attributes
        #endregion
        #region Constructor
        #endregion
        #region Methods
        #endregion

    }
}
