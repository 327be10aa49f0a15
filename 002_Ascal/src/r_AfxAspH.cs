/*
 * Wraps two native objects, AsnApp and AsnDoc, in disposable managed classes that hold raw
 * pointers to them in unmanaged memory. Each constructor allocates and builds its native object in
 * place, each document call forwards its arguments through the pointer and returns the native
 * result, and Dispose hands cleanup to ReleaseNative. AsDoc also maps model types to integer
 * database numbers.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable 626, 1591, 1573, 1572, 169

namespace Ascal {
    public partial class AsApp : IDisposable {
        /// <summary>
        /// Assigned only after the native object is fully constructed, so it never points at
        /// half-built memory.
        /// </summary>
        private unsafe AsnApp *m_papp;

        public unsafe AsApp () {
            // The block is sized to the native struct and is filled in place on the next step.
            AsnApp* papp = (AsnApp*)Marshal.AllocHGlobal (sizeof (AsnApp));
            try {
                *papp = new AsnApp ();
            }
            catch {
                // Frees the block when construction throws, so a failed constructor leaks no
                // unmanaged memory, then rethrows the original exception.
                Marshal.FreeHGlobal ((IntPtr)papp);
                throw;
            }
            m_papp = papp;
            // Keeps the wrapper reachable until the pointer has been stored in the field.
            GC.KeepAlive (this);
        }
        private void Destruct () {
            this.ReleaseNative ();
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose ([MarshalAs (UnmanagedType.U1)] bool disposing) {
            // Both branches call ReleaseNative, so cleanup runs the same way whether it comes from
            // Dispose() or from any other caller passing false.
            if (disposing) {
                this.ReleaseNative ();
            }
            else {
                this.ReleaseNative ();
            }
        }
        public void Dispose () {
            this.Dispose (true);
            // Called after the release above, so the runtime skips this object's finalizer.
            System.GC.SuppressFinalize (this);
        }
    }
    public partial class AsDoc : IDisposable {
        private unsafe AsnDoc* m_pdoc;

        public unsafe AsDoc ( ) {
            // Uses the same allocate, construct, free-on-failure steps as the AsApp constructor.
            AsnDoc* pdoc = (AsnDoc*)Marshal.AllocHGlobal (sizeof (AsnDoc));
            try {
                *pdoc = new AsnDoc ();
            }
            catch {
                Marshal.FreeHGlobal ((IntPtr)pdoc);
                throw;
            }
            m_pdoc = pdoc;
            GC.KeepAlive (this);
        }
        private void Destruct () {
            this.ReleaseNative ();
        }
        [return: MarshalAs ( UnmanagedType.U1 )]
        public unsafe bool Unload () {
            // The native call returns an int; only 1 counts as success, and any other value gives
            // false.
            bool result = (this.m_pdoc -> sp_unload () == 1);
            // Holds this object alive until the native call has returned, so the garbage collector
            // cannot treat it as dead while the pointer is still in use.
            GC.KeepAlive (this);
            return result;
        }
        public unsafe int sp_cpno(int nZn) {
            int result = this.m_pdoc->sp_cpno (nZn);
            GC.KeepAlive (this);
            return result;
        }
        public unsafe int sp_xno(int nWn1, int nWn2) {
            int result = this.m_pdoc->sp_xno (nWn1, nWn2);
            GC.KeepAlive (this);
            return result;
        }
        public unsafe int sp_GetCord3d(int nZq, int nXq, out double x, out double y, out double z){
            // The coordinates come back through the out parameters, and the native int result is
            // returned unchanged.
            int nRet = this.m_pdoc->sp_GetCord3d (nZq, nXq, out x, out y, out z);
            GC.KeepAlive (this);
            return nRet;
        }
        /// <summary>
        /// Maps a model type to its database number by exact type comparison; for example,
        /// typeof(Db024_AspModelMemberColumn) gives 24. Subclasses do not match, and null or any
        /// unlisted type gives 0.
        /// </summary>
        private int getDbNo(Type typeModelAsp) {
            int nDbNo = 0;
            if ( typeModelAsp == typeof(AspDataBase.Model.Db001_AspModelTitle)){
                nDbNo = 1;}
            else if ( typeModelAsp == typeof(AspDataBase.Model.Db024_AspModelMemberColumn)){
                nDbNo = 24;}
            else if ( typeModelAsp == typeof(AspDataBase.Model.Db026_AspModelMemberGirder)){
                nDbNo = 26;}
            else if ( typeModelAsp == typeof(AspDataBase.Model.Db030_AspModelMemberSlab)){
                nDbNo = 30;}
            else if ( typeModelAsp == typeof(AspDataBase.Model.Db032_AspModelMemberFndFooting)){
                nDbNo = 32;}
            else if ( typeModelAsp == typeof(AspDataBase.Model.Db033_AspModelMemberBrace)){
                nDbNo = 33;}
            else if ( typeModelAsp == typeof(AspDataBase.Model.Db035_AspModelMemberWall)){
                nDbNo = 35;}
            else if ( typeModelAsp == typeof(AspDataBase.Model.Db043_AspModelMemberFndStrip)){
                nDbNo = 43;}
            else if ( typeModelAsp == typeof(AspDataBase.Model.Db047_AspModelSectionColumn)){
                nDbNo = 47;}
            else if ( typeModelAsp == typeof(AspDataBase.Model.Db059_AspModelSectionColumnSteel)){
                nDbNo = 59;}
            else if ( typeModelAsp == typeof(AspDataBase.Model.Db062_AspModelSectionGirder)){
                nDbNo = 62;}
            else if ( typeModelAsp == typeof(AspDataBase.Model.Db076_AspModelSectionGirderSteel)){
                nDbNo = 76;}
            else if ( typeModelAsp == typeof(AspDataBase.Model.Db078_AspModelSectionBrace)){
                nDbNo = 78;}
            else if ( typeModelAsp == typeof(AspDataBase.Model.Db080_AspModelSectionSlab)){
                nDbNo = 80;}
            else if ( typeModelAsp == typeof(AspDataBase.Model.Db082_AspModelSectionWall)){
                nDbNo = 82;}
            else if ( typeModelAsp == typeof(AspDataBase.Model.Db087_AspModelSectionFoundation)){
                nDbNo = 87;}
            else if ( typeModelAsp == typeof(AspDataBase.Model.Db096_AspModelSectionFoundationStrip)){
                nDbNo = 96;}
            return nDbNo;}
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // As in AsApp, both branches release the native object.
            if (disposing) {
                this.ReleaseNative();}
            else {
                this.ReleaseNative();}
        }
        public void Dispose() {
            // Releases first, then tells the runtime to skip this object's finalizer.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
