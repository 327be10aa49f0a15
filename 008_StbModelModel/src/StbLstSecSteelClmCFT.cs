/*
 * Named list type for CFT column steel section entries.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbLstSecSteelClmCFT : List<StbSecSteelClmCFT>
    {
    }
}
