/*
 * Holds a spread foundation section record. It links a section number to concrete, base bar, taper
 * bar and earth cover data numbers, and adds a two-value offset. onRead reads the seven integers
 * in order, and onWrite writes them back on one line, negating the section number when isApiRecord
 * is set. onEquals compares every field, No included.
 */
using System;
using System.Linq;

namespace AspDataBase.Model
{
    /// <summary>
    /// 断面・直接基礎・fDB87
    /// </summary>
    public class Db087_AspModelSectionFoundation : AspModelAbst
    {
        /// <summary>
        /// Offset pair, created lazily by OffsetArray with two entries.
        /// </summary>
        private int[] m_aryOffset;
        #region - property -
        /// <summary>
        /// 断面名の番号 [Override]
        /// </summary>
        public override int No
        {
            get;
            set;
        }
        /// <summary>
        /// ｺﾝｸﾘｰﾄ形状＆配筋・断面諸元の番号[Property]
        /// </summary>
        public int ConcreteNo
        {
            get;
            set;
        }
        /// <summary>
        /// 底版配筋の番号[Property]
        /// </summary>
        public int BarNo
        {
            get;
            set;
        }
        /// <summary>
        /// 軸番号変換率部分の底版配筋の番号[Property]
        /// </summary>
        public int TaperBarNo
        {
            get;
            set;
        }
        /// <summary>
        /// 土被りの番号[Property]
        /// </summary>
        public int EarthNo
        {
            get;
            set;
        }
        /// <summary>
        /// ｵﾌｾｯﾄ[Property]
        /// </summary>
        public int[] OffsetArray
        {
            get
            {
                if (m_aryOffset == null)
                {
                    m_aryOffset = new int[2];
                }
                return m_aryOffset;
            }
        }

        #endregion

        #region - Override Method -
        /// <summary>
        /// datには既にファイルポインタがレコード先頭の状態で来ます [Override]
        /// </summary>
        protected override bool onRead()
        {
            bool bRet = true;

            // Read as stored, so a number that was written negated for an API record comes back
            // negative.
            No                       = readInt();           // 断面名の番号
            ConcreteNo               = readInt();           // ｺﾝｸﾘｰﾄ形状＆配筋・断面諸元の番号
            BarNo                    = readInt();           // 底版配筋の番号
            TaperBarNo               = readInt();           // 軸番号変換率部分の底版配筋の番号
            EarthNo                  = readInt();           // 土被りの番号
            OffsetArray[0]           = readInt();           // ｵﾌｾｯﾄ
            OffsetArray[1]           = readInt();           // [1]

            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onWrite()
        {
            bool bRet = true;

            // 送信用ﾌｧｲﾙの場合は負で表現する
            bRet &= write((isApiRecord) ? (-No) : (No));
            // The four link numbers follow No unchanged; only the section number changes sign.
            bRet &= write(ConcreteNo);
            bRet &= write(BarNo);
            bRet &= write(TaperBarNo);
            bRet &= write(EarthNo);
            bRet &= write(OffsetArray[0]);
            bRet &= write(OffsetArray[1]);

            // Ends the record after the seven values.
            writeLf();
            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            Db087_AspModelSectionFoundation model_ = model as Db087_AspModelSectionFoundation;
            if (model_ == null)
            {
                return bRet;
            }
            // No is part of equality here, so the same foundation data under another section
            // number is unequal.
            if (No != model_.No)
            {
                return bRet;
            }
            if (ConcreteNo != model_.ConcreteNo)
            {
                return bRet;
            }
            if (BarNo != model_.BarNo)
            {
                return bRet;
            }
            if (TaperBarNo != model_.TaperBarNo)
            {
                return bRet;
            }
            if (EarthNo != model_.EarthNo)
            {
                return bRet;
            }
            // Both offsets are compared element by element.
            if (OffsetArray.SequenceEqual(model_.OffsetArray) == false)
            {
                return bRet;
            }
            bRet = true;
            return bRet;
        }
        #endregion
    }
}
