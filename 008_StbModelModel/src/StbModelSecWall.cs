/*
 * Declares an empty wall section base and its list, each given an XML type name that starts with
 * an underscore.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace StbModel.Model
{
    [XmlType("_StbSecWall")]
    public class StbModelSecWall : StbModelSecAbst
    {
    }

    [XmlType("_StbSecWalls")]
    public class StbLstModelSecWall : List<StbModelSecWall>
    {
    }
}
