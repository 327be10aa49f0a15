/*
 * Adds nothing to StbColumn, so a post carries exactly the column attributes and defaults.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
    public class StbPosts : StbColumn {
    }
}
