/*
 * Named list type for brace steel section entries.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbLstSecSteelBrace : List<StbSecSteelBrace>
    {
    }
}
