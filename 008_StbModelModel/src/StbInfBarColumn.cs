/*
 * Declares an empty abstract base and a list of column bar entries whose two properties view the
 * list's first entry as a rectangular or circular same-section type.
 */
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace StbModel.Model
{
    public abstract class StbInfBarColumn
    {
    }

    public class StbLstBarColumn : List<AbstStbInfBarColumn>
    {
        public StbSecRect_Column_Same RectSame
        {
            get
            {
                // First() throws on an empty list, and as yields null when the first entry is
                // another type, so callers must handle both cases.
                return this.First() as StbSecRect_Column_Same;
            }
        }

        public StbSecCircle_Column_Same CircleSame
        {
            get
            {
                return this.First() as StbSecCircle_Column_Same;
             }
        }
    }
}
