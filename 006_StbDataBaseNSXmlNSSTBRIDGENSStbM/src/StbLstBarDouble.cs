/*
 * A list of StbSecDouble_Net bar records, each marked vertical or horizontal by its "pos"
 * attribute.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbLstBarDouble : List<StbSecDouble_Net>
    {
        #region Attributes
        #endregion
        #region Constructor
        #endregion
        #region Methods
        #endregion
    }
}
