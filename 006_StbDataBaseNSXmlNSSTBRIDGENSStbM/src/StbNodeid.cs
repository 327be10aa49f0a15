/*
 * Node id reference whose equality depends only on NodeId, so two instances with id 5 compare
 * equal.
 */
using System;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	public class StbNodeid
	{
		[XmlAttribute("id")]
		public int NodeId { get; set; }

		public override bool Equals(Object obj)
		{
			bool isEqual = false;

			StbNodeid node = obj as StbNodeid;
			if (node == null)
			{
				return isEqual;
			}

			if (this.NodeId != node.NodeId)
			{
				return isEqual;
			}

			isEqual = true;

			return isEqual;
		}

		/// <summary>
		/// Returns NodeId itself, which matches Equals. Changing NodeId while the object sits in a
		/// HashSet or Dictionary strands it under its old hash.
		/// </summary>
		public override int GetHashCode()
		{
			int HashCode;
			HashCode = this.NodeId;
			return HashCode;
		}
	}
}
