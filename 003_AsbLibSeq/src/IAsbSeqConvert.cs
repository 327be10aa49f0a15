namespace AsbLib.Seq
{
    /// <summary>
    /// IAsbSeqConvert Interface
    /// </summary>
    public interface IAsbSeqConvert
    {
        /// <summary>
        /// Makerアプリ用
        /// </summary>
        /// <param name="strPathFileAsp"></param>
        /// <param name="strPathFileStb"></param>
        /// <param name="strPathFileLog"></param>
        /// <param name="strPathModule"></param>
        /// <returns></returns>
        bool ConvertAspToStb(ref string strPathFileAsp, ref string strPathFileStb, ref string strPathFileLog, ref string strPathModule);

        /// <summary>
        /// Makerアプリ用
        /// </summary>
        /// <param name="strPathFileStb"></param>
        /// <param name="strPathFileAsp"></param>
        /// <param name="strPathFileLog"></param>
        /// <param name="strPathModule"></param>
        /// <returns></returns>
        bool ConvertStbToAsp(ref string strPathFileStb, ref string strPathFileAsp, ref string strPathFileLog, ref string strPathModule);
    }
}
