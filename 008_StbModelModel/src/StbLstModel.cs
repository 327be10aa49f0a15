/*
 * Named list holding any object derived from StbModelAbst.
 */
using System.Collections.Generic;

namespace StbModel.Model
{
    public class StbLstModel : List<StbModelAbst>
    { 
    }
    
}
