/*
 * Named List<AbstStbSecBeam> with nothing added; it can hold RC, S and SRC beam sections alike.
 */
using System.Collections.Generic;


namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
    public class StbLstModelSecBeam : List<AbstStbSecBeam> {
        public StbLstModelSecBeam() { }
    }
}
