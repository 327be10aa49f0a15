/*
 * Named list of members of StbModelMemberAbst or its subclasses.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbLstModelMember : List<StbModelMemberAbst>
    {
    }
}
