/*
 * Named List<AbstStbModelSec> with nothing added, so it can store any section type.
 */
using System.Collections.Generic;


namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
    public class StbLstModelSection : List<AbstStbModelSec> {
        public StbLstModelSection() { }
    }
}
