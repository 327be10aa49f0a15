/*
 * Declares an empty subclass that takes every member and all serialization behavior from
 * StbSecBeam_Start_End_Section.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
namespace StbModel.Model
{
    public class StbInfBarBeamStartCenterEnd : StbSecBeam_Start_End_Section
    {
    }
}
