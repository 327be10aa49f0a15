/*
 * A list of pile bar records whose Same property returns the first entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbLstBarPile:List<StbSecPile_Same>
    {
        #region Attributes
        /// <summary>
        /// First() throws InvalidOperationException on an empty list, and a StbSecPile_Top_Bottom
        /// entry comes back typed as its base.
        /// </summary>
        public StbSecPile_Same Same { get { return this.First(); } }
        #endregion
        #region Constructor
        #endregion
        #region Methods
        #endregion
    }
}
