/*
 * Holds the two slab frame lists, each written inside its own wrapper element,
 * StbSlabFrameArranges or StbSlabFramePatterns. Both properties are get-only and create their list
 * on first access, so callers and XmlSerializer always receive a non-null list to fill. An empty
 * list still produces an empty wrapper element.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    [XmlType("StbSlabFrames")]
	public class StbSlabFrames
	{
		private StbLstSlabFrameArrange m_lstSlabFrameArrange;
		private StbLstSlabFramePattern m_lstSlabFramePattern;

		[XmlArray("StbSlabFrameArranges")]
		public StbLstSlabFrameArrange SlabFrameArrangeList
		{
			get
			{
				if(this.m_lstSlabFrameArrange == null)
				{
					this.m_lstSlabFrameArrange = new StbLstSlabFrameArrange();
				}
				return this.m_lstSlabFrameArrange;
			}
		}

		[XmlArray("StbSlabFramePatterns")]
		public StbLstSlabFramePattern SlabFramePatternList
		{
			get
			{
				if (this.m_lstSlabFramePattern == null)
				{
					this.m_lstSlabFramePattern = new StbLstSlabFramePattern();
				}
				return this.m_lstSlabFramePattern;
			}
		}

	}
}
