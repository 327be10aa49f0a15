/*
 * Stores one record of seven integers and one double and moves them to and from a record stream.
 * onRead and onWrite share one order: LayerNo, AxisNo, the two AxisCrossArray slots, MaterialNo,
 * Outside, PosStanding, then SlopeAngle. Each property wraps a private field, and AxisCrossArray
 * creates its array on first use. onEquals compares all eight values by exact equality and stops
 * at the first difference. The Serializable and XmlRoot attributes also mark the type for standard
 * .NET serialization.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
    /// <summary>
    /// 【45】手摺
    /// </summary>
    [Serializable]
    [XmlRoot("Parapet")]
    public class Db045_AspModelParapet : AspModelAbst
    {
        #region メンバ変数

        private int m_nLayer;
        private int m_nAxis;
        /// <summary>
        /// Backing array for AxisCrossArray. It is created with two zeroed elements on first access
        /// and kept from then on.
        /// </summary>
        private int[] m_nAryAxisCross;
        private int m_nNumberMaterial;
        private int m_nOutside;
        private int m_nPosStanding;
        /// <summary>
        /// The only non-integer field. It is read with readDouble, unlike the integer fields around
        /// it.
        /// </summary>
        private double m_rAngleSlope;

        #endregion

        #region プロパティ

        /// <summary>
        /// 層
        /// </summary>
        public int LayerNo
        {
            get
            {
                return m_nLayer;
            }
            set
            {
                m_nLayer = value;
            }
        }

        /// <summary>
        /// Ｙ通りNO
        /// </summary>
        public int AxisNo
        {
            get
            {
                return m_nAxis;
            }
            set
            {
                m_nAxis = value;
            }
        }

        /// <summary>
        /// 交差通りNO
        /// </summary>
        public int[] AxisCrossArray
        {
            get
            {
                // Lazy creation keeps the property non-null, which onRead relies on when it
                // assigns elements and onEquals relies on when it calls SequenceEqual. There is no
                // setter, so the array always has two slots.
                if ( m_nAryAxisCross == null )
                {
                    m_nAryAxisCross = new int[2];
                }
                return m_nAryAxisCross;
            }
        }

        /// <summary>
        /// 手摺部材NO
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
        /// 外側
        /// </summary>
        public int Outside
        {
            get
            {
                return m_nOutside;
            }
            set
            {
                m_nOutside = value;
            }
        }

        /// <summary>
        /// 支柱位置
        /// </summary>
        public int PosStanding
        {
            get
            {
                return m_nPosStanding;
            }
            set
            {
                m_nPosStanding = value;
            }
        }

        /// <summary>
        /// 勾配角度
        /// </summary>
        public double SlopeAngle
        {
            get
            {
                return m_rAngleSlope;
            }
            set
            {
                m_rAngleSlope = value;
            }
        }

        #endregion

        /// <summary>
        /// 読み込み
        /// </summary>
        /// <returns></returns>
        protected override bool onRead()
        {
            // Reads strictly in the order onWrite writes; bRet is never changed, so the method
            // returns true whatever was read.
            bool bRet = true;
            this.LayerNo = this.readInt();
            this.AxisNo = this.readInt();
            this.AxisCrossArray[0] = this.readInt();
            this.AxisCrossArray[1] = this.readInt();
            this.MaterialNo = this.readInt();
            this.Outside = this.readInt();
            this.PosStanding = this.readInt();
            // The angle comes last in the record, matching its position in onWrite.
            this.SlopeAngle = this.readDouble();

            return bRet;

        }

        /// <summary>
        /// 書き込み
        /// </summary>
        /// <returns></returns>
        protected override bool onWrite()
        {
            bool bRet = true;

            // The single & runs all eight writes even after one fails, and yields false if any of
            // them returned false.
            bRet = bRet &
                this.write( this.LayerNo ) &
                this.write( this.AxisNo ) &
                this.write( this.AxisCrossArray[0] ) &
                this.write( this.AxisCrossArray[1] ) &
                this.write( this.MaterialNo ) &
                this.write( this.Outside ) &
                this.write( this.PosStanding ) &
                this.write( this.SlopeAngle );
            // Terminates the record after all eight values.
            this.writeLf();

            return bRet;
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        protected override bool onEquals(AspModelAbst model)
        {
            // Starts as a mismatch so every early return reports false; only passing all checks
            // sets it to true.
            bool bRet = false;

            // as yields null both for a null argument and for a model of another class, and the
            // next check turns either into a mismatch.
            Model.Db045_AspModelParapet objChk = model as Model.Db045_AspModelParapet;

            if (objChk == null)
            {
                // 不一致
                return bRet;
            }

            // 手摺ID による突合対策の必要があるか… 作成するわけでもないし…

            if (this.LayerNo != objChk.LayerNo)
            {
                return bRet;
            }
            if (this.AxisNo != objChk.AxisNo)
            {
                return bRet;
            }
            // Order matters: {2, 4} and {4, 2} do not match.
            if (this.AxisCrossArray.SequenceEqual(objChk.AxisCrossArray) == false)
            {
                return bRet;
            }
            if (this.MaterialNo != objChk.MaterialNo)
            {
                return bRet;
            }
            if (this.Outside != objChk.Outside)
            {
                return bRet;
            }
            if (this.PosStanding != objChk.PosStanding)
            {
                return bRet;
            }
            // This is an exact double comparison. 30.0 and 30.000000001 count as different, so
            // angles reached through different arithmetic may not match.
            if (this.SlopeAngle != objChk.SlopeAngle)
            {
                return bRet;
            }

            bRet = true;

            return bRet;
        }

    }   //  Db045_AspModelParapet
}
