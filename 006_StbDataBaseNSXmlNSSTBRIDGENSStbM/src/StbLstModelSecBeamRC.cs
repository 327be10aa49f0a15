/*
 * Named List<StbSecBeam_RC> with nothing added, holding only RC sections and their subclasses.
 */
using System.Collections.Generic;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
    public class StbLstModelSecBeamRC : List<StbSecBeam_RC> {
        public StbLstModelSecBeamRC() { }
    }
}
