/*
 * Runs the ASP-to-ST-Bridge pipeline in a fixed order: load the module document, read the ASP file
 * into records, build ASP models from them, apply the material step, build a management model from
 * the models plus the module document, derive the ST-Bridge model, and write the .stb file. Each
 * step takes its input from an earlier step's output properties, so the order cannot change. No
 * step is wrapped in a try, so an exception from any of them escapes Do; when called through
 * AsbSeqConvert it is caught there.
 */
using System.IO;
using Ascal;
using AspSeq.Seq;
using DordeVex.Framework;
using StbSeq.Seq;

namespace AsbLib.Seq
{
    /// <summary>
    /// AsbSeqConvertAspToStb Class
    /// </summary>
    public class AsbSeqConvertAspToStb
    {
        #region Property
        public string AspFilePathName
        {
            get;set;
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
            // Starts true and is ANDed with step results. `&=` on bool does not short-circuit, so
            // every later step still runs after a failure. For example, a failed module load
            // (false) with every other step succeeding still calls the write step, and Do returns
            // false.
            bool ret = true;

            //-------------------------
            //モジュール読み込み
            AsDoc modBridge = new AsDoc();
            ret &= modBridge.Load(this.AspFilePathName, this.ModuleFilePathName);

            //-------------------------
            // ASP(THiSASP)ファイル読み込み
            AspSeqRead aspSeqRead = new AspSeqRead();
            // Only the read step gets the full path; the module load above receives
            // AspFilePathName as given.
            aspSeqRead.AspFilePathName = Path.GetFullPath(this.AspFilePathName);
            aspSeqRead.Do();

            //-------------------------
            // CreateModel(ASP)
            AspSeqCreateModelAsp aspSeqCreateModelAsp = new AspSeqCreateModelAsp();
            aspSeqCreateModelAsp.RecordList = aspSeqRead.RecordList;
            ret &= aspSeqCreateModelAsp.Do();

            //-------------------------
            // CreateModel(STAB_ABST)
            AspSeqCreateModelMaterial aspSeqCreateModelMaterial = new AspSeqCreateModelMaterial();
            aspSeqCreateModelMaterial.ModelList = aspSeqCreateModelAsp.ModelList;
            aspSeqCreateModelMaterial.Do();

            //-------------------------
            //管理モデルの作成
            AspSeqCreateMngModel aspSeqCreateMngModel = new AspSeqCreateMngModel();
            aspSeqCreateMngModel.ModelList = aspSeqCreateModelAsp.ModelList;
            aspSeqCreateMngModel.Doc = modBridge;
            aspSeqCreateMngModel.Do();

            //-------------------------
            // CreateModel(STAB)
            AspSeqCreateModelStb aspSeqCreateModelStb = new AspSeqCreateModelStb();
            aspSeqCreateModelStb.ModelMng = aspSeqCreateMngModel.ModelMng;
            aspSeqCreateModelStb.Do();

            //-------------------------
            // ST-Bridge(stb)ファイル出力
            StbSeqWrite stbSeqWrite = new StbSeqWrite();
            stbSeqWrite.StBridgeMngModel = aspSeqCreateModelStb.StBridgeMngModel;
            stbSeqWrite.StbFilePathName = this.StbFilePathName;
            // The final result is the module load and model creation results ANDed with the write
            // result; the read and the other steps do not affect it.
            ret &= stbSeqWrite.Do();

            return ret;
        }
        #endregion
    }
}
