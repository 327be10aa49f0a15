/*
 * Describes a story with id, name, height, kind and concrete strength attributes and a wrapped
 * list of node ids. The constructor sets every attribute explicitly, while the node list is
 * created on first access instead.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbModelStory : StbModelAbst
    {

        #region XML配列要素
        StbLstIdNode m_lstNodeId;
        #endregion
        #region XML属性

        public enum EnumKindStory
        {
            GENERAL,
            BASEMENT,
            ROOF,
            PENTHOUSE
        }

        public StbModelStory()
            : base()
        {
            this.Id = 0;
            // Name and ConcreteStrength start null, and the serializer writes no attribute for a
            // null string, so a story with neither set omits both.
            this.Name = null;
            this.Height = 0.0;
            this.StoryKind = StbModelStory.EnumKindStory.GENERAL; 
            this.ConcreteStrength = null;
        }
        /// <summary>
        /// Stbのデータだと文字列だが、最後にコード化するときに数値にしないモデル化できない。
        /// 文字列のままだと比較計算にコストがかかるので、Intにしている
        /// </summary>
        [XmlAttribute("id")]
        public int Id { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("height")]
        public double Height { get; set; }

        [XmlAttribute("kind")]
        public EnumKindStory StoryKind { get; set; }

        [XmlAttribute("concrete_strength")]
        public string ConcreteStrength { get; set; }

        /// <summary>
        /// The getter never returns null, and with no setter the node ids change only by adding to
        /// the returned list.
        /// </summary>
        [XmlArray("StbNodeid_List")]
        [XmlArrayItem("StbNodeid", typeof(StbInfIdNode))]
        public StbLstIdNode NodeIdList
        {
            get
            {
                if (null == m_lstNodeId)
                {
                    m_lstNodeId = new StbLstIdNode();
                }
                return m_lstNodeId;
            }
        }
        #endregion
    }

    public class StbLstModelStory : List<StbModelStory>
    {

    }
}
