/*
 * Describes an opening section with a width and a height, plus an open list that OpenList creates
 * on first read, so it never returns null.
 */
namespace StbSeq.Model
{
    public class StbInfSectionOpen : StbInfSection
    {
            private StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbLstOpen m_lstOpen;
            public StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbLstOpen OpenList
            {
                get { return m_lstOpen ?? (m_lstOpen = new StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbLstOpen()); }
            }

            public double Width { get; set; }
            public double Height { get; set; }
    }
}
