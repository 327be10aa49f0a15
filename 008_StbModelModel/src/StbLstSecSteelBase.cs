/*
 * Named list type for StbSecSteelBase steel section entries.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbLstSecSteelBase : List<StbSecSteelBase>
    {
    }
}
