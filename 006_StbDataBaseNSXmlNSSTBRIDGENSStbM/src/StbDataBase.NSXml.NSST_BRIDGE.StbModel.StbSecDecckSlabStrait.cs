/*
 * Concrete slab section shape as three optional children: straight, tapered and haunched. All
 * start null, null ones are not written, and after reading only those present in the XML are set.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    /// コンクリート床断面の形状
    /// </summary>
    public class StbMngSecConcreteSlab
    {
        public StbMngSecConcreteSlab()
        {
        }
        /// <summary>
        /// 一様断面
        /// </summary>
        [XmlElement("StbSecStraight")]
        public StbSecConcreteSlabStrait SlabStraight { get; set; }
        /// <summary>
        /// テーパー断面
        /// </summary>
        [XmlElement("StbSecTaper")]
        public StbSecConcreteSlabTaper SlabTaper { get; set; }
        /// <summary>
        /// ハンチ断面
        /// </summary>
        [XmlElement("StbSecHaunch")]
        public StbSecHaunch SlabHaunch { get; set; }
    }
}
