using System;
using System.Runtime.InteropServices;
using TalnoVo;

namespace Ascal {
    public partial class AsApp {
        /// <summary>
        /// Frees the native block once; a second call finds m_papp null and does nothing.
        /// </summary>
        private unsafe void ReleaseNative () {
            AsnApp* papp = this.m_papp;
            if (papp != null) {
                this.m_papp = null;
                Marshal.FreeHGlobal ((IntPtr)papp);
            }
            GC.KeepAlive (this);
        }
    }
    public partial class AsDoc {
        /// <summary>
        /// Loads the ASP file into the engine. modulePath is the engine module the host names.
        /// </summary>
        [return: MarshalAs (UnmanagedType.U1)]
        public unsafe bool Load (string aspPath, string modulePath) {
            // The native call reports success as 1.
            bool result = (this.m_pdoc->sp_load (aspPath, modulePath) == 1);
            GC.KeepAlive (this);
            return result;
        }
        /// <summary>
        /// The node where axes nAxisNo0 and nAxisNo1 cross on layer nLayerNo, or null where there
        /// is none.
        /// </summary>
        public KsPoint3d GetNodePoint (int nLayerNo, int nAxisNo0, int nAxisNo1) {
            KsPoint3d ptNode = null;
            double x, y, z;
            if (this.sp_GetCord3d (this.sp_cpno (nLayerNo), this.sp_xno (nAxisNo0, nAxisNo1), out x, out y, out z) == 1) {
                ptNode = new KsPoint3d (x, y, z);
            }
            return ptNode;
        }
        /// <summary>
        /// A member on one layer (girder, wall, strip footing): along axis nAxisNo, from its
        /// crossing with aryAxisNo[0] to its crossing with aryAxisNo[1]. Fills ptStart and ptEnd.
        /// </summary>
        [return: MarshalAs (UnmanagedType.U1)]
        public bool GetMemberPoint (Type typeModelAsp, int nLayerNo, int nAxisNo, int[] aryAxisNo, KsPoint3d ptStart, KsPoint3d ptEnd) {
            int nDbNo = this.getDbNo (typeModelAsp);
            return this.getMemberPoint (nDbNo, nLayerNo, nAxisNo, aryAxisNo[0], ptStart)
                && this.getMemberPoint (nDbNo, nLayerNo, nAxisNo, aryAxisNo[1], ptEnd);
        }
        /// <summary>
        /// A member between two layers (column): at the crossing of aryAxisNo[0] and aryAxisNo[1],
        /// from layer aryLayerNo[0] to layer aryLayerNo[1]. Fills ptStart and ptEnd.
        /// </summary>
        [return: MarshalAs (UnmanagedType.U1)]
        public bool GetMemberPoint (Type typeModelAsp, int[] aryLayerNo, int[] aryAxisNo, KsPoint3d ptStart, KsPoint3d ptEnd) {
            int nDbNo = this.getDbNo (typeModelAsp);
            return this.getMemberPoint (nDbNo, aryLayerNo[0], aryAxisNo[0], aryAxisNo[1], ptStart)
                && this.getMemberPoint (nDbNo, aryLayerNo[1], aryAxisNo[0], aryAxisNo[1], ptEnd);
        }
        /// <summary>
        /// The end of a db_nDbNo member at the crossing of two axes on one layer, written into pt.
        /// </summary>
        private unsafe bool getMemberPoint (int nDbNo, int nLayerNo, int nAxisNo0, int nAxisNo1, KsPoint3d pt) {
            double x, y, z;
            bool result = (this.m_pdoc->sp_GetMemCord3d (nDbNo, this.sp_cpno (nLayerNo), this.sp_xno (nAxisNo0, nAxisNo1), out x, out y, out z) == 1);
            GC.KeepAlive (this);
            if (result) {
                pt.X = x;
                pt.Y = y;
                pt.Z = z;
            }
            return result;
        }
        /// <summary>
        /// Releases the engine's data and frees the native block once; a second call finds m_pdoc
        /// null and does nothing.
        /// </summary>
        private unsafe void ReleaseNative () {
            AsnDoc* pdoc = this.m_pdoc;
            if (pdoc != null) {
                this.m_pdoc = null;
                pdoc->sp_unload ();
                Marshal.FreeHGlobal ((IntPtr)pdoc);
            }
            GC.KeepAlive (this);
        }
    }
}
