/*
 * Adds nothing to AbstStbMember; StbFooting derives from it as a shared footing base.
 */
namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
	public class AbstStbFooting : AbstStbMember {
	}
}
