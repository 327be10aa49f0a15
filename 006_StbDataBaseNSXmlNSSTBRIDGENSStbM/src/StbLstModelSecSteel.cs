/*
 * A list of steel section shapes held as AbstStbSecSteel.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// The XmlType attribute maps this list to the XML type name StbSecSteel.
    /// </summary>
    [XmlType("StbSecSteel")]
    public class StbLstModelSecSteel : List<AbstStbSecSteel>
    {
        #region Attributes
        #endregion
        #region Constructor
        #endregion
        #region Methods
        #endregion
    }
}
