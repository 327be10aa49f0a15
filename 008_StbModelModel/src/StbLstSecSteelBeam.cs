/*
 * Named list of beam steel section entries, each with a position.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbLstSecSteelBeam : List<StbSecSteelBeam>
    {
    }
}
