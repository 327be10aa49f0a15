/*
 * Declares an empty slab section base and a plain list of them.
 */
using System.Collections.Generic;

namespace StbModel.Model
{
    public class StbModelSecSlab : StbModelSecAbst
    {
    }

    public class StbLstModelSecSlab : List<StbModelSecSlab>
    {
    }
}
