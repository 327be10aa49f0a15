/*
 * Gives a member section a model-member list that MemberModelList creates on first read, so the
 * getter never returns null.
 */
namespace StbSeq.Model {
    /// <summary>
    /// 部材断面情報クラス
    /// </summary>
    public class StbInfSectionMember : StbInfSection {
        private StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbLstModelMember m_lstModelMember;
        public StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbLstModelMember MemberModelList {
            get { return m_lstModelMember ?? (m_lstModelMember = new StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbLstModelMember()); }
        }
    }
}
