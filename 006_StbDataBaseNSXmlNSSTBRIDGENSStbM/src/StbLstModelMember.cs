/*
 * Named List<AbstStbMember> with nothing added, so it can store any member subclass.
 */
using System.Collections.Generic;


namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
    public class StbLstModelMember : List<AbstStbMember> {
        public StbLstModelMember() { }
    }
}
