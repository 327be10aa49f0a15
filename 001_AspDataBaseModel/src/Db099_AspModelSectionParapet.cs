/*
 * Represents a parapet section: a material number, ten dimensions, main and surrounding rebar
 * numbers, a top-bar count and a top-bar diameter number. onRead takes these fifteen integers in
 * order. onWrite emits the material number with the ten dimensions on one line and the last four
 * values on a second. The class carries XML serialization attributes with root name
 * ParapetSection. onEquals compares all of these plus the inherited No, which neither onRead nor
 * onWrite touches.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
    /// <summary>
    /// (076)パラペット断面
    /// </summary>
    [Serializable]
    [XmlRoot("ParapetSection")]
    public class Db099_AspModelSectionParapet : AspModelAbst
    {
        private int m_nNumberMaterial;
        private int[] m_arySize;
        private int m_nNumberRebarMain;
        private int m_nNumberRebarWide;
        private int m_nCountTop;
        /// <summary>
        /// SizeArray holds exactly ten values whose meaning is set by position, as listed in its
        /// remarks.
        /// </summary>
        private int m_nNumberDiameterTop;

        /// <summary>
        /// (01)材料強度番号
        /// </summary>
        public int MaterialNo
        {
            get
            {
                return m_nNumberMaterial;
            }
            set
            {
                m_nNumberMaterial = value;
            }
        }

        /// <summary>
        /// (02)～(11)寸法の配列(mm)
        /// </summary>
        /// <remarks>
        /// 0:目地高さ
		/// 1:開口幅
		/// 2:幅
		/// 3:下幅
		/// 4:最小下幅
		/// 5:高さ	
		/// 6:Ａ
		/// 7:Ｂ
		/// 8:Ｃ
		/// 9:Ｄ
        /// </remarks>
        public int[] SizeArray
        {
            get
            {
                if (m_arySize == null)
                {
                    // Fixed at ten elements, matching the two loops that read and write indexes 0
                    // to 9.
                    m_arySize = new int[10];
                }
                return m_arySize;
            }
        }

        /// <summary>
        /// (12)主筋使用鉄筋Ｎｏ.
        /// </summary>
        public int MainRebarNo
        {
            get
            {
                return m_nNumberRebarMain;
            }
            set
            {
                m_nNumberRebarMain = value;
            }
        }

        /// <summary>
        /// (13)周囲鉄筋使用鉄筋Ｎｏ.
        /// </summary>
        public int WideRebarNo
        {
            get
            {
                return m_nNumberRebarWide;
            }
            set
            {
                m_nNumberRebarWide = value;
            }
        }

        /// <summary>
        /// (14)上端鉄筋の本数
        /// </summary>
        public int TopCount
        {
            get
            {
                return m_nCountTop;
            }
            set
            {
                m_nCountTop = value;
            }
        }

        /// <summary>
        /// (15)上端鉄筋の径Ｎｏ．
        /// </summary>
        public int TopDiameterNo
        {
            get
            {
                return m_nNumberDiameterTop;
            }
            set
            {
                m_nNumberDiameterTop = value;
            }
        }

        /// <summary>
        /// ASPIREよりデータの読込
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onRead()
        {
            bool bRet = true;

            // 材料強度番号
            MaterialNo = readInt();

            // 寸法の配列(mm)
            for (int i = 0; i < 10; i++)
            {
                // Consumes ten consecutive integers; changing the count here without changing the
                // write loop would shift every later field.
                SizeArray[i] = readInt();
            }

            // 主筋使用鉄筋Ｎｏ.
            MainRebarNo = readInt();

            // 周囲鉄筋使用鉄筋Ｎｏ.
            WideRebarNo = readInt();

            // 上端鉄筋の本数
            TopCount = readInt();

            // 上端鉄筋の径Ｎｏ．
            TopDiameterNo = readInt();

            return bRet;
        }

        /// <summary>
        /// ASPIREへの書き込み処理
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onWrite()
        {
            bool bRet = true;

            // 材料強度番号
            bRet &= write(MaterialNo);

            // 寸法の配列(mm)
            for (int i = 0; i < 10; i++)
            {
                bRet &= write(SizeArray[i]);
            }
            // Closes the first line after eleven values: the material number and the ten
            // dimensions.
            writeLf();

            // 主筋使用鉄筋Ｎｏ.
            bRet &= write(MainRebarNo);

            // 周囲鉄筋使用鉄筋Ｎｏ.
            bRet &= write(WideRebarNo);

            // 上端鉄筋の本数
            bRet &= write(TopCount);

            // 上端鉄筋の径Ｎｏ．
            bRet &= write(TopDiameterNo);
            writeLf();

            return bRet;
        }

        /// <summary>
        /// 値を比較
        /// </summary>
        /// <param name="model">モデル</param>
        /// <returns>true:同値 false:非同値</returns>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            Db099_AspModelSectionParapet p = model as Db099_AspModelSectionParapet;
            if (p == null) { return bRet; }
            // No is compared although onRead and onWrite here never set or emit it.
            if (No != p.No) { return bRet; }
            if (MaterialNo != p.MaterialNo) { return bRet; }
            if (MainRebarNo != p.MainRebarNo) { return bRet; }
            if (WideRebarNo != p.WideRebarNo) { return bRet; }
            if (TopCount != p.TopCount) { return bRet; }
            if (TopDiameterNo != p.TopDiameterNo) { return bRet; }
            if (WideRebarNo != p.WideRebarNo) { return bRet; }
            // Dimensions match only when all ten agree position by position.
            if (!SizeArray.SequenceEqual(p.SizeArray)) { return bRet; }
            bRet = true;
            return bRet;
        }
    }
}
