/*
 * A plain list of bar records of any AbstStbInfBar subtype, with no members of its own.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbLstBar : List<AbstStbInfBar>
    {
        #region Attributes
        #endregion
        #region Constructor
        #endregion
        #region Methods
        #endregion
    }

}
