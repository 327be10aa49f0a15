/*
 * Abstract base for axis records, giving id, name, distance and a node id list written as
 * StbNodeid elements under a StbNodeid_List wrapper. The constructor starts the list empty rather
 * than null. It sets Name to null, which XmlSerializer omits.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	public abstract class StbXY_Axis : AbstStbModel
	{
		public StbXY_Axis()
		{
			Id = 0;
			Name = null;
			Distance = 0;
			NodeIdList = new List<StbNodeid>();
		}

		[XmlAttribute("id")]
		public int Id { get; set; }

		[XmlAttribute("name")]
		public string Name { get; set; }
		[XmlAttribute("distance")]
		public double Distance { get; set; }

		[XmlArray("StbNodeid_List"), XmlArrayItem("StbNodeid", typeof(StbNodeid))]
		public List<StbNodeid> NodeIdList { get; set; }
	}
}
