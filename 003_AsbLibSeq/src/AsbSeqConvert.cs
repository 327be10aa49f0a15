using System;
using System.IO;
using System.Text;
using Ascal;
using AspSeq.Seq;
using DordeVex.Framework;
using Microsoft.Practices.Prism.Logging;
using StbSeq.Seq;

namespace AsbLib.Seq
{
    /// <summary>
    /// AsbSeqConvert Class
    /// </summary>
    [System.Runtime.InteropServices.ProgId("AsbLib.AsbSeqConvert")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AsbSeqConvert
        : IAsbSeqConvert
    {
        #region コンストラクタ
        /// <summary>
        /// The log and the ASP files are Shift-JIS, which .NET serves only once the code-pages
        /// provider is registered.
        /// </summary>
        static AsbSeqConvert()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }
        #endregion

        #region IAsbSeqConvert メンバ
        /// <summary>
        /// The ref parameters are only read and none is reassigned, so callers get their strings
        /// back unchanged.
        /// </summary>
        public bool ConvertAspToStb(ref string strPathFileAsp, ref string strPathFileStb, ref string strPathFileLog, ref string strPathModule)
        {
            bool ret = false;

            // Opening with append false truncates any earlier log at that path. This line sits
            // outside the try, so a log path that cannot be opened throws straight to the caller
            // instead of yielding false.
            TextWriter textWriter = new StreamWriter(strPathFileLog, false, Encoding.GetEncoding("shift_jis"));
            // ObviVo.SystemLog is a single static logger, so two conversions running at once would
            // share and then clear it.
            ObviVo.SystemLog = new TextLogger(textWriter);

            try
            {
                AsbSeqConvertAspToStb lib = new AsbSeqConvertAspToStb();
                lib.AspFilePathName = strPathFileAsp;
                lib.StbFilePathName = strPathFileStb;
                lib.LogFilePathName = strPathFileLog;
                lib.ModuleFilePathName = strPathModule;
                ret = lib.Do();
            }
            catch (Exception ex)
            {

                ObviVo.SystemLog.Log(ex.Message, Category.Exception, Priority.High);
            }

            // Closing flushes the buffered log to disk, including any exception message just
            // written by the catch.
            textWriter.Close();
            // Cleared so that the shared logger no longer points at the writer that was just
            // closed.
            ObviVo.SystemLog = null;

            return ret;
        }

        public bool ConvertStbToAsp(ref string strPathFileStb, ref string strPathFileAsp, ref string strPathFileLog, ref string strPathModule)
        {
            bool ret = false;

            TextWriter textWriter = new StreamWriter(strPathFileLog, false, Encoding.GetEncoding("shift_jis"));
            ObviVo.SystemLog = new TextLogger(textWriter);

            try
            {
                AsbSeqConvertStbToAsp lib = new AsbSeqConvertStbToAsp();
                lib.StbFilePathName = strPathFileStb;
                lib.AspFilePathName = strPathFileAsp;
                lib.LogFilePathName = strPathFileLog;
                lib.ModuleFilePathName = strPathModule;

                ret = lib.Do();
            }
            catch (Exception ex)
            {
                ObviVo.SystemLog.Log(ex.Message, Category.Exception, Priority.High);
            }

            textWriter.Close();
            ObviVo.SystemLog = null;
            return ret;
        }
        #endregion
    }
}
