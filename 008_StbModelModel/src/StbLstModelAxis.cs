/*
 * Named list of axes; its items are StbModelAxis subclass instances.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbLstModelAxis : List<StbModelAxis>
    {
    }
    
}
