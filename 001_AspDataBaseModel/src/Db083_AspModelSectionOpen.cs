/*
 * Represents an opening section: a number, width and height, four corner-border offsets, four
 * corner arc radii and three opening-bar numbers, fourteen integers in total. onRead consumes them
 * in that order, and onWrite writes the first three on one line and the remaining eleven on a
 * second. The class carries Serializable and an XmlRoot giving the element name OpenSection.
 * onEquals compares every field, including No.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
    /// <summary>
    /// (069)開口断面
    /// </summary>
    [Serializable]
    [XmlRoot("OpenSection")]
    public class Db083_AspModelSectionOpen : AspModelAbst
    {
        private int m_nWidth;
        private int m_nHeight;
        /// <summary>
        /// The three arrays start null and are created on first access at fixed lengths 4, 4 and 3,
        /// matching the index ranges onRead and onWrite use.
        /// </summary>
        private int[] m_nAryAmountMove = null;
        private int[] m_nAryRadius = null;
        private int[] m_nAryNoBarOpen = null;

        /// <summary>
        /// (014)断面番号
        /// </summary>
        public override int No { get; set; }

        /// <summary>
        /// (01)開口幅
        /// </summary>
        public int Width
        {
            get
            {
                return m_nWidth;
            }
            set
            {
                m_nWidth = value;
            }
        }

        /// <summary>
        /// (02)開口高さ
        /// </summary>
        public int Height
        {
            get
            {
                return m_nHeight;
            }
            set
            {
                m_nHeight = value;
            }
        }

        /// <summary>
        /// (03)～(06)コーナーボーダー移動量
        /// </summary>
        public int[] MoveAmmountArray
        {
            // Lazy creation means a fresh instance writes zeros rather than failing on a null
            // array.
            get
            {
                if (m_nAryAmountMove == null)
                {
                    m_nAryAmountMove = new int[4];
                }
                return m_nAryAmountMove;
            }
        }

        /// <summary>
        /// (07)～(10)コーナーボーダー円弧半径
        /// </summary>
        public int[] RadiusArray
        {
            get
            {
                if (m_nAryRadius == null)
                {
                    m_nAryRadius = new int[4];
                }
                return m_nAryRadius;
            }
        }

        /// <summary>
        /// (11)～(13)開口位置の筋配置
        /// </summary>
        public int[] OpenBarNoArray
        {
            get
            {
                if (m_nAryNoBarOpen == null)
                {
                    m_nAryNoBarOpen = new int[3];
                }
                return m_nAryNoBarOpen;
            }
        }

        /// <summary>
        /// ASPIREよりデータの読込
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onRead()
        {
            bool bRet = true;
            // Reading order is No, Width, Height, then indexes 0 to 3 of each corner array and 0
            // to 2 of the bar array; onWrite must keep this order.
            No = readInt();
            Width = readInt();
            Height = readInt();
            MoveAmmountArray[0] = readInt();
            MoveAmmountArray[1] = readInt();
            MoveAmmountArray[2] = readInt();
            MoveAmmountArray[3] = readInt();
            RadiusArray[0] = readInt();
            RadiusArray[1] = readInt();
            RadiusArray[2] = readInt();
            RadiusArray[3] = readInt();
            OpenBarNoArray[0] = readInt();
            OpenBarNoArray[1] = readInt();
            OpenBarNoArray[2] = readInt();
            return bRet;
        }

        /// <summary>
        /// ASPIREへの書き込み処理
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onWrite()
        {
            bool bRet = true;
            // An API record writes its number negated, so No 12 becomes -12; the read path keeps
            // the sign it finds.
            bRet &= write(isApiRecord ? -No : No);
            bRet &= write(Width);
            bRet &= write(Height);
            // Splits the output record after the first three values; onRead has no matching step.
            writeLf();
            bRet &= write(MoveAmmountArray[0]);
            bRet &= write(MoveAmmountArray[1]);
            bRet &= write(MoveAmmountArray[2]);
            bRet &= write(MoveAmmountArray[3]);
            bRet &= write(RadiusArray[0]);
            bRet &= write(RadiusArray[1]);
            bRet &= write(RadiusArray[2]);
            bRet &= write(RadiusArray[3]);
            bRet &= write(OpenBarNoArray[0]);
            bRet &= write(OpenBarNoArray[1]);
            bRet &= write(OpenBarNoArray[2]);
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
            Db083_AspModelSectionOpen o = model as Db083_AspModelSectionOpen;
            if (o == null) { return bRet; }
            if (No != o.No) { return bRet; }
            if (Width != o.Width) { return bRet; }
            if (Height != o.Height) { return bRet; }
            // SequenceEqual requires the same length and equal values at each index, so corner
            // order matters.
            if (!MoveAmmountArray.SequenceEqual(o.MoveAmmountArray)) { return bRet; }
            if (!RadiusArray.SequenceEqual(o.RadiusArray)) { return bRet; }
            if (!OpenBarNoArray.SequenceEqual(o.OpenBarNoArray)) { return bRet; }
            bRet = true;
            return bRet;
        }
    }
}
