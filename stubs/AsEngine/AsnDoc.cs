// Stand-in for the host's native ASP engine module: AsnDoc, the engine document behind Ascal.AsDoc.
// Only the calls Ascal.AsDoc makes. It reads the levels (db_12) and axis lines (db_15, db_17) of the
// ASP file itself; a node is the crossing of two axis lines at a level's height, and member end
// points are the node points (no offsets).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Ascal {
    /// <summary>
    /// エンジンのドキュメント。読んだ内容は s_tblData に置き、構造体はその番号だけを持つ。
    /// 番号（階 nZq・交点 nXq）は 1 始まり、0 は「なし」。戻り値 1 = 正常。
    /// </summary>
    public struct AsnDoc {
        private const double EPS = 0.1;     // 交点の許容誤差（AspSeqCreateInfNodeと同じ）

        private static readonly object s_lock = new object ();
        private static readonly Dictionary<int, AsnData> s_tblData = new Dictionary<int, AsnData> ();
        private static int s_hNext;

        private int m_hData;                // s_tblData の番号（0 = 未読込）

        /// <summary>読んだ階と交点</summary>
        private class AsnData {
            public List<double[]> Levels = new List<double[]> ();     // {階, 高さ}（高い順）
            public List<int[]> Pairs = new List<int[]> ();            // 交点の通り芯の組 {wn1, wn2}
            public List<double[][]> Points = new List<double[][]> (); // 交点の階ごとの {x, y}（なければ null）
        }

        /// <summary>通り芯（db_15 の開始レコード一つ分）</summary>
        private class AsnAxis {
            public int No;
            public List<double[]> Points = new List<double[]> ();
            public bool[] OnLevel;
        }

        /// <summary>ASPファイルの読込。strModule はホストが渡すモジュールのパス（この代役は組み込みなので使わない）</summary>
        public int sp_load (string strAsp, string strModule) {
            this.sp_unload ();
            AsnData data = new AsnData ();
            try {
                read (strAsp, data);
            }
            catch (Exception) {
                return 0;
            }
            lock (s_lock) {
                m_hData = ++s_hNext;
                s_tblData[m_hData] = data;
            }
            return 1;
        }
        public int sp_unload () {
            lock (s_lock) {
                s_tblData.Remove (m_hData);
            }
            m_hData = 0;
            return 1;
        }
        /// <summary>階 nZn の番号</summary>
        public int sp_cpno (int nZn) {
            AsnData data = getData ();
            if (data != null) {
                for (int i = 0; i < data.Levels.Count; i++) {
                    if ((int)data.Levels[i][0] == nZn) {
                        return i + 1;}
                }
            }
            return 0;
        }
        /// <summary>通り芯 nWn1, nWn2 の交点の番号</summary>
        public int sp_xno (int nWn1, int nWn2) {
            AsnData data = getData ();
            if (data != null) {
                for (int i = 0; i < data.Pairs.Count; i++) {
                    int[] pair = data.Pairs[i];
                    if ((pair[0] == nWn1 && pair[1] == nWn2) || (pair[0] == nWn2 && pair[1] == nWn1)) {
                        return i + 1;}
                }
            }
            return 0;
        }
        /// <summary>階 nZq・交点 nXq の座標</summary>
        public int sp_GetCord3d (int nZq, int nXq, out double x, out double y, out double z) {
            x = y = z = 0.0;
            AsnData data = getData ();
            if (data == null || nZq < 1 || nZq > data.Levels.Count || nXq < 1 || nXq > data.Points.Count) {
                return 0;}
            double[] pt = data.Points[nXq - 1][nZq - 1];
            if (pt == null) {
                return 0;}
            x = pt[0];
            y = pt[1];
            z = data.Levels[nZq - 1][1];
            return 1;
        }
        /// <summary>部材（db_nDb）の階 nZq・交点 nXq 側の端点。この代役ではオフセットなしで節点の座標</summary>
        public int sp_GetMemCord3d (int nDb, int nZq, int nXq, out double x, out double y, out double z) {
            if (nDb <= 0) {
                x = y = z = 0.0;
                return 0;
            }
            return this.sp_GetCord3d (nZq, nXq, out x, out y, out z);
        }

        private AsnData getData () {
            AsnData data;
            lock (s_lock) {
                s_tblData.TryGetValue (m_hData, out data);
            }
            return data;
        }

        /// <summary>db_12（Id 1 の階）、db_15（Type 1）、db_17 を読み、階ごとの交点を求める</summary>
        private static void read (string strAsp, AsnData data) {
            List<double[]> lstDb15 = new List<double[]> ();
            List<double[]> lstDb17 = new List<double[]> ();
            Encoding.RegisterProvider (CodePagesEncodingProvider.Instance);
            string strRecord = null;
            foreach (string strLine in File.ReadLines (strAsp, Encoding.GetEncoding ("shift_jis"))) {
                string[] aryItem = strLine.Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (aryItem.Length == 0) {
                    continue;}
                // レコード名の行（以降の行はそのレコード）
                if (aryItem[0].Length >= 4 && aryItem[0].StartsWith ("db_", StringComparison.Ordinal)) {
                    strRecord = aryItem[0];
                    continue;
                }
                if (strRecord == "db_12" && aryItem.Length >= 4) {
                    double[] row = parse (aryItem, 4);
                    if ((int)row[0] == 1) {
                        data.Levels.Add (new double[] { row[1], row[3] });}     // {FloorNo, Position}
                }
                else if (strRecord == "db_15" && aryItem.Length >= 7) {
                    double[] row = parse (aryItem, 7);                          // No Type C0 C1 C2 X Y
                    if ((int)row[1] == 1) {
                        lstDb15.Add (row);}
                }
                else if (strRecord == "db_17" && aryItem.Length >= 4) {
                    lstDb17.Add (parse (aryItem, 4));                           // No Id X Y
                }
            }
            // 高い順（AspSeqCreateInfNodeの並びと同じ）
            data.Levels.Sort ((a, b) => b[1].CompareTo (a[1]));

            // 通り芯：C2 > 0 が開始（C0 = 通り芯番号、C1 = 開始階）、同じ番号で C2 <= 0 が終了（C1 = 終了階）
            List<AsnAxis> lstAxis = new List<AsnAxis> ();
            foreach (double[] row in lstDb15) {
                if (row[4] <= 0) {
                    continue;}
                AsnAxis axis = new AsnAxis ();
                axis.No = (int)row[2];
                int nFloorStart = (int)row[3];
                int nFloorEnd = 0;
                foreach (double[] rowEnd in lstDb15) {
                    if (rowEnd[4] <= 0 && (int)rowEnd[2] == axis.No) {
                        nFloorEnd = (int)rowEnd[3];
                        break;
                    }
                }
                axis.Points.Add (new double[] { row[5], row[6] });
                foreach (double[] row17 in lstDb17) {
                    if ((int)row17[0] == (int)row[0]) {
                        axis.Points.Add (new double[] { row17[2], row17[3] });}
                }
                // 上の階から開始階で始まり、終了階の手前まで（開始階 0 は最上階から）
                axis.OnLevel = new bool[data.Levels.Count];
                bool bOn = (nFloorStart == 0);
                for (int i = 0; i < data.Levels.Count; i++) {
                    int nFloor = (int)data.Levels[i][0];
                    if (nFloor == nFloorStart) {
                        bOn = true;}
                    if (nFloor == nFloorEnd) {
                        bOn = false;}
                    axis.OnLevel[i] = bOn;
                }
                lstAxis.Add (axis);
            }

            // 階ごとの交点
            for (int i = 0; i < data.Levels.Count; i++) {
                foreach (AsnAxis axis0 in lstAxis) {
                    foreach (AsnAxis axis1 in lstAxis) {
                        if (axis0.No >= axis1.No || !axis0.OnLevel[i] || !axis1.OnLevel[i]) {
                            continue;}
                        double[] pt = getCross (axis0, axis1);
                        if (pt == null) {
                            continue;}
                        int nIdx = data.Pairs.FindIndex (p => p[0] == axis0.No && p[1] == axis1.No);
                        if (nIdx < 0) {
                            data.Pairs.Add (new int[] { axis0.No, axis1.No });
                            data.Points.Add (new double[data.Levels.Count][]);
                            nIdx = data.Pairs.Count - 1;
                        }
                        if (data.Points[nIdx][i] == null) {
                            data.Points[nIdx][i] = pt;}
                    }
                }
            }
        }

        private static double[] parse (string[] aryItem, int nCount) {
            double[] row = new double[nCount];
            for (int i = 0; i < nCount; i++) {
                row[i] = double.Parse (aryItem[i].Trim ('"'), CultureInfo.InvariantCulture);}
            return row;
        }

        /// <summary>二本の通り芯（折れ線）の最初の交点 {x, y}、交わらなければ null</summary>
        private static double[] getCross (AsnAxis axis0, AsnAxis axis1) {
            for (int i = 1; i < axis0.Points.Count; i++) {
                for (int j = 1; j < axis1.Points.Count; j++) {
                    double[] pt = getCross (axis0.Points[i - 1], axis0.Points[i], axis1.Points[j - 1], axis1.Points[j]);
                    if (pt != null) {
                        return pt;}
                }
            }
            return null;
        }

        /// <summary>線分 p0-p1 と q0-q1 の交点（EPS 以内の端を含む）、平行か交わらなければ null</summary>
        private static double[] getCross (double[] p0, double[] p1, double[] q0, double[] q1) {
            double rx = p1[0] - p0[0], ry = p1[1] - p0[1];
            double sx = q1[0] - q0[0], sy = q1[1] - q0[1];
            double dLenR = Math.Sqrt (rx * rx + ry * ry);
            double dLenS = Math.Sqrt (sx * sx + sy * sy);
            double d = rx * sy - ry * sx;
            if (dLenR < EPS || dLenS < EPS || Math.Abs (d) < 1e-9 * dLenR * dLenS) {
                return null;}
            double qx = q0[0] - p0[0], qy = q0[1] - p0[1];
            double t = (qx * sy - qy * sx) / d;
            double u = (qx * ry - qy * rx) / d;
            if (t * dLenR < -EPS || t * dLenR > dLenR + EPS || u * dLenS < -EPS || u * dLenS > dLenS + EPS) {
                return null;}
            return new double[] { p0[0] + t * rx, p0[1] + t * ry };
        }
    }
}
