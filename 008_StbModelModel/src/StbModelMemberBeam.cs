/*
 * A girder under another type name, with no fields of its own.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbModelMemberBeam : StbModelMemberGirder
    {
    }
}
