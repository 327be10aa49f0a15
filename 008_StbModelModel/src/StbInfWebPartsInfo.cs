/*
 * Wraps an integer id read from the "id" attribute and gives it value equality, so that two
 * instances with the same id compare equal. StbLstIdNode is a plain list of these.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    #region StbModelSecSteelClmSRCFigBox.Incline用格納クラスここから
    /// <summary>
    /// StbModelSecSteelClmSRCFigBox.Incline用格納クラス
    /// </summary>
    public class StbInfIdNode
    {
        /// <summary>
        /// ＩＤ
        /// </summary>
        [XmlAttribute("id")]
        public int NodeId { get; set; }

        public override bool Equals(object obj)
        {
            bool bResult = false;
            // Null or any non-StbInfIdNode argument fails the cast and yields false.
            StbInfIdNode wsidTemp = obj as StbInfIdNode;
            if (wsidTemp == null)
            {
                return bResult;
            }
            if (NodeId != wsidTemp.NodeId)
            {
                return bResult;
            }
            bResult = true;
            return bResult;
        }

        public override int GetHashCode()
        {
            // Returning the id itself keeps hashing consistent with Equals: for example, two nodes
            // with id 7 both hash to 7.
            return NodeId;
        }
    }
    #endregion StbModelSecSteelClmSRCFigBox.Incline用格納クラスここまで
    #region StbModelSecSteelClmSRCFigBox.Incline用格納クラスここから
    /// <summary>
    /// StbModelSecSteelClmSRCFigBox.Incline用格納クラス
    /// </summary>
    public class StbLstIdNode : List<StbInfIdNode>
    {
        public StbLstIdNode() { }
    }
    #endregion StbModelSecSteelClmSRCFigBox.Incline用格納クラスここまで
}
