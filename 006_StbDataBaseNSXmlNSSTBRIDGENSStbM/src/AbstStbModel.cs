/*
 * Base model whose IsSerialize flag starts false and is never written to XML.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	public class AbstStbModel
    {

		public AbstStbModel()
        {
			this.IsSerialize = false;
		}

		[XmlIgnore]
		public bool IsSerialize { get; set; }

    }
}
