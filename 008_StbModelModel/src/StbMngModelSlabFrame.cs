/*
 * Groups slab frame data under one StbSlabFrames element: an arrangement list and a pattern list,
 * each in its own wrapper array element. Items appear under their XmlType names. Both lists are
 * created lazily, so the getters never return null.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    [XmlType(TypeName="StbSlabFrames")]
    public class StbMngModelSlabFrame
    {
        /// <summary>
        /// Both fields stay null until their getter runs, so read them only through the properties.
        /// </summary>
        private StbLstSlabFrameArrange m_lstSlabFrameArrange = null;
        private StbLstSlabFramePattern m_lstSlabFramePattern = null;

        [XmlArray("StbSlabFrameArranges")]
        public StbLstSlabFrameArrange SlabFrameArrangeList
        {
            get 
            {
                if (m_lstSlabFrameArrange == null)
                {
                    m_lstSlabFrameArrange = new StbLstSlabFrameArrange();
                }
                return m_lstSlabFrameArrange;
            }
        }

        [XmlArray("StbSlabFramePatterns")]
        public StbLstSlabFramePattern SlabFramePatternList
        {
            get 
            {
                if (m_lstSlabFramePattern == null)
                {
                    m_lstSlabFramePattern = new StbLstSlabFramePattern();
                }
                return m_lstSlabFramePattern;
            }
        }
    }
}
