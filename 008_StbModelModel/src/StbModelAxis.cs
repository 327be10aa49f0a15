/*
 * Abstract base for a grid axis, with id, name and distance attributes plus node ids written as
 * StbNodeid elements inside StbNodeid_List. The constructor leaves Name null, so XmlSerializer
 * omits the name attribute until a name is set.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    public abstract class StbModelAxis : StbModelAbst
    {
        /// <summary>
        /// Created on the first NodeIdList read, which is also how the serializer fills the list,
        /// because the property has no setter.
        /// </summary>
        private StbLstIdNode m_lstNodeId = null;

        public StbModelAxis()
        {
            Id = 0;
            Name = null;
            Distance = 0;
        }

        #region XMLPropertyObject
        [XmlAttribute("id")]
        public int Id
        {
            get;
            set;
        }

        [XmlAttribute("name")]
        public string Name
        {
            get;
            set;
        }


        [XmlAttribute("distance")]
        public double Distance
        {
            get;
            set;
        }

        [XmlArray("StbNodeid_List")]
        [XmlArrayItem("StbNodeid", typeof(StbInfIdNode))]
        public StbLstIdNode NodeIdList
        {
            get 
            {
                if (m_lstNodeId == null)
                {
                    m_lstNodeId = new StbLstIdNode();
                }
                return m_lstNodeId;
            }
        }
        #endregion
    }
}
