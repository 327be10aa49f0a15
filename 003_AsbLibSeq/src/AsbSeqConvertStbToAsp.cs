/*
 * Runs the ST-Bridge-to-ASP pipeline: read the .stb file into an ST-Bridge management model, build
 * ASP models from it, and write them as an .asp file whose name is derived from AspFilePathName.
 * The whole pipeline sits in one try, so an exception thrown by any step ends here as a logged
 * failure and a false result rather than reaching the caller.
 */
using System;
using System.IO;
using AspSeq.Seq;
using DordeVex.Framework;
using StbSeq.Seq;

namespace AsbLib.Seq
{
    /// <summary>
    /// AsbSeqConvertStbToAsp Class
    /// </summary>
    public class AsbSeqConvertStbToAsp
    {
        #region public     Property
        public string AspFilePathName
        {
            get; set;
        }
        public string StbFilePathName
        {
            get; set;
        }

        public string LogFilePathName
        {
            get; set;
        }

        public string ModuleFilePathName
        {
            get; set;
        }
        #endregion

        #region Public Function

        /// <summary>
        /// Do
        /// </summary>
        /// <returns></returns>
        public bool Do()
        {
            bool ret = true;
            try
            {
                //-------------------------
                // ST-Bridge(stb)ファイル読み込み
                StbSeqRead stbSeqRead = new StbSeqRead();
                stbSeqRead.StbFilePathName = Path.GetFullPath(this.StbFilePathName);
                ret &= stbSeqRead.Do();

                //-------------------------
                // Create Model(ASP)
                StbSeqCreateModelAsp stbSeqCreateModel = new StbSeqCreateModelAsp();
                stbSeqCreateModel.ModelMng.StBridgeMngModel = stbSeqRead.StBridgeMngModel;
                stbSeqCreateModel.Do();

                //-------------------------
                // 出力ファイル名生成
                string aspFilePathNameOut = Path.Combine(Path.GetDirectoryName(AspFilePathName), Path.GetFileNameWithoutExtension(AspFilePathName) + ".asp");

                // [ST-BRIDGE-API]=ON指定の場合，形状実寸モデルで出力
                AspSeqWrite aspSeqWrite = new AspSeqWrite();
                aspSeqWrite.ModelList = stbSeqCreateModel.ModelMng.ModelList;
                aspSeqWrite.AspFilePathName = aspFilePathNameOut;
                // Hard-coded to true, so this path writes with the API record flag on every time.
                aspSeqWrite.IsApiRecord = true;
                ret &= aspSeqWrite.Do();

            }
            catch (Exception)
            {
                // Any exception is reduced to this fixed message and its details are dropped, and
                // the conversion has failed.
                ret = false;
                string message = "||処理が正しく終了しませんでした。ｴﾗｰや警告が出力されていないか確認して下さい。||";
                // Needs ObviVo.SystemLog to have been set, as AsbSeqConvert does before calling
                // Do.
                ObviVo.SystemLog.Log(message, Microsoft.Practices.Prism.Logging.Category.Exception, Microsoft.Practices.Prism.Logging.Priority.High);
            }
            return ret;
        }
        #endregion
    }
}
