/*
 * Named list type holding a pattern's slab frame beams.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbLstInfSlabFrameBeam : List<StbInfSlabFrameBeam>
    {
    }
}
