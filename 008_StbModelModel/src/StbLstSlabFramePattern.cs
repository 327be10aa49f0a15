/*
 * List of slab frame patterns, given the XML type name StbSlabFramePatterns.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    [XmlType(TypeName = "StbSlabFramePatterns")]
    public class StbLstSlabFramePattern : List<StbInfSlabFramePattern>
    {
    }
}
