using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
}
