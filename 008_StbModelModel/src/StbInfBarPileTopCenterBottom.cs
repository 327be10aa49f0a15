/*
 * Extends the pile bar type with a pos attribute that says which of three positions along the pile
 * the entry applies to.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbInfBarPileTopCenterBottom : StbInfBarPileSame
    {
        public enum EnumBarPileTopCenterBottomPoition
        {
            TOP,
            CENTER,
            BOTTOM
        }

        [XmlAttribute("pos")]
        public StbInfBarPileTopCenterBottom.EnumBarPileTopCenterBottomPoition Position { get; set; }

        public StbInfBarPileTopCenterBottom()
        {
            // A new instance keeps BOTTOM, and so does one read from XML that has no pos
            // attribute, because the serializer runs this constructor first.
            this.Position = StbInfBarPileTopCenterBottom.EnumBarPileTopCenterBottomPoition.BOTTOM;
        }
    }
}
