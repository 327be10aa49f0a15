/*
 * Common base for foundation members that adds nothing to StbModelMemberAbst.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbModelMemberFnd : StbModelMemberAbst
    {
    }
}
