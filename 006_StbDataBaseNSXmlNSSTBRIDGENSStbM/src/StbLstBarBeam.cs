/*
 * A list of beam bar records whose Same property returns the first entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    public class StbLstBarBeam:List<StbSecBeam_Same_Section>
    {
        #region Attributes
        /// <summary>
        /// First() throws InvalidOperationException when the list is empty.
        /// </summary>
        public StbSecBeam_Same_Section Same { get { return this.First(); } }
        #endregion
        #region Constructor
        #endregion
        #region Methods
        #endregion
    }
}
