/*
 * A list of StbLstModelSecSteel lists, giving a second level of grouping for steel sections; it
 * adds no members.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbLstLstModelSecSteel : List<StbLstModelSecSteel>
    {
        #region Attributes
        #endregion
        #region Constructor
        #endregion
        #region Methods
        #endregion
    }
}
