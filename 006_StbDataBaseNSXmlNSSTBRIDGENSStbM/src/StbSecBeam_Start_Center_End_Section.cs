using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    // <StbSecBeam_Start_Center_End>
    public class StbSecBeam_Start_Center_End_Section : StbSecBeam_Start_End_Section
    {

        #region プロパティ

        #region 要素

        #region 部位別情報
        #endregion // 部位別情報
        #endregion // 要素
        #endregion // プロパティ
    }
}
