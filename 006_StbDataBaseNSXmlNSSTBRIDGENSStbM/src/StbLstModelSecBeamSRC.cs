/*
 * Named List<StbSecBeam_SRC> with nothing added, holding only SRC beam sections and their
 * subclasses.
 */
using System.Collections.Generic;


namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
    public class StbLstModelSecBeamSRC : List<StbSecBeam_SRC> {
        public StbLstModelSecBeamSRC() { }
    }
}
