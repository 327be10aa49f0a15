/*
 * Named list type for SRC column steel section entries.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbLstSecSteelClmSRC : List<StbSecSteelClmSRC>
    {
    }
}
