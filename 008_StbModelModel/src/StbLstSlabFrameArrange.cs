/*
 * List of slab frame arrangements, given the XML type name StbSlabFrameArranges.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    [XmlType(TypeName = "StbSlabFrameArranges")]
    public class StbLstSlabFrameArrange : List<StbInfSlabFrameArrange>
    {
    }
}
