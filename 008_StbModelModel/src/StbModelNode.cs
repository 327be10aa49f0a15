/*
 * Holds one node: id, coordinates, a kind and an optional member id, plus the list type used for
 * nodes. The member id is stored as an int and carried by a string attribute, so that zero means
 * the attribute is absent.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    /// <summary>
    /// Node Model
    /// </summary>
    public class StbModelNode : StbModelAbst
    {
        #region enumerate
        public enum EnumKindNode
        {
            ON_BEAM = 0,
            ON_GRID = 1,
            ON_CANTI = 2,
            ON_SLAB = 3,
            ON_COLUMN = 4,
            OTHER = 5
        }
        #endregion
        /// <summary>
        /// Coordinates start at zero. NodeKind is not set here, so it keeps its zero member,
        /// ON_BEAM, which is always written.
        /// </summary>
        public StbModelNode()
        {
            Id = 0;
            X = 0;
            Y = 0;
            Z = 0;
        }
        #region XMLPropertyObject
        [XmlAttribute("id")]
        public int Id
        {
            get;
            set;
        }

        [XmlAttribute("x")]
        public double X
        {
            get;
            set;
        }

        [XmlAttribute("y")]
        public double Y
        {
            get;
            set;
        }

        [XmlAttribute("z")]
        public double Z
        {
            get;
            set;
        }

        [XmlAttribute("kind")]
        public EnumKindNode NodeKind
        {
            get;
            set;
        }

        [XmlAttribute("id_member")]
        public string MemberIdString
        {
            get 
            {
                // A MemberId of 0 returns null, which omits id_member, while 12 is written as
                // "12".
                string Ret = null;
                if (MemberId != 0)
                {
                    Ret = MemberId.ToString();
                }
                return Ret;
            }
            set 
            {
                // A null value leaves MemberId unchanged. Text that is not an integer, such as
                // "A1", stores 0 because TryParse outputs 0 on failure.
                if (value != null)
                {
                    int tmp = 0;
                    int.TryParse(value, out tmp);
                    MemberId = tmp;
                }
            }
        }

        /// <summary>
        /// Not serialized; MemberIdString carries this value in the XML.
        /// </summary>
        [XmlIgnore]
        public int MemberId
        {
            get;
            set;
        }
        #endregion
    }

    /// <summary>
    /// List type that StbModelMngStructure uses for its StbNodes array.
    /// </summary>
    public class StbLstModelNode : List<StbModelNode>
    {
    }
}
