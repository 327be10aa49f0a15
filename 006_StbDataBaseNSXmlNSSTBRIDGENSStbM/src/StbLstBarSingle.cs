/*
 * A list of StbSecSingle bar records, each marked vertical or horizontal by its "pos" attribute.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbLstBarSingle : List<StbSecSingle>
    {
        #region Attributes
        #endregion
        #region Constructor
        #endregion
        #region Methods
        #endregion
    }
}
