/*
 * Named List<StbSecBeam_S> with nothing added, holding only S beam sections and their subclasses.
 */
using System.Collections.Generic;


namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel {
    public class StbLstModelSecBeamS : List<StbSecBeam_S> {
        public StbLstModelSecBeamS() { }
    }
}
