/*
 * Stores one integer material number and two nine-slot double arrays as a nineteen-value record:
 * MaterialNo, then the nine AustArray values, then the nine AusrArray values. onRead and onWrite
 * use that same order. onEquals compares the two arrays slot by slot with exact double equality
 * and does not look at MaterialNo. The Serializable and XmlRoot attributes also mark the type for
 * standard .NET serialization.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
    /// <summary>
    /// 【111】継手部断面
    /// </summary>
    [Serializable]
    [XmlRoot("JointSection")]
    public class Db111_AspModelSectionJoint : AspModelAbst
    {
        #region メンバ変数

        /// <summary>
        /// The only integer field, and the first value in the record.
        /// </summary>
        private int m_nNumberMaterial;
        /// <summary>
        /// Backing arrays; each stays null until its property getter creates nine zeroed slots.
        /// </summary>
        private double[] m_rAryAust;
        private double[] m_rAryAusr;

        #endregion

        #region プロパティ

        /// <summary>
        /// 部材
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
        /// 上面引張鉄筋断面積
        /// </summary>
        public double[] AustArray
        {
            get
            {
                if ( m_rAryAust == null )
                {
                    // With no setter, each array always has the nine slots that onRead and onWrite
                    // index.
                    m_rAryAust = new double[9];
                }
                return m_rAryAust;
            }
        }

        /// <summary>
        /// 上面圧縮鉄筋断面積
        /// </summary>
        public double[] AusrArray
        {
            get
            {
                if ( m_rAryAusr == null )
                {
                    m_rAryAusr = new double[9];
                }
                return m_rAryAusr;
            }
        }

        #endregion

        /// <summary>
        /// Reads MaterialNo with readInt and the eighteen array values with readDouble, in write
        /// order. The method returns true because bRet is never changed.
        /// </summary>
        protected override bool onRead()
        {
            bool bRet = true;


            this.MaterialNo = this.readInt();       // 部材
            this.AustArray[0] = this.readDouble();	// 上面引張鉄筋断面積
            this.AustArray[1] = this.readDouble();
            this.AustArray[2] = this.readDouble();
            this.AustArray[3] = this.readDouble();
            this.AustArray[4] = this.readDouble();
            this.AustArray[5] = this.readDouble();
            this.AustArray[6] = this.readDouble();
            this.AustArray[7] = this.readDouble();
            this.AustArray[8] = this.readDouble();
            this.AusrArray[0] = this.readDouble();	// 上面圧縮鉄筋断面積
            this.AusrArray[1] = this.readDouble();
            this.AusrArray[2] = this.readDouble();
            this.AusrArray[3] = this.readDouble();
            this.AusrArray[4] = this.readDouble();
            this.AusrArray[5] = this.readDouble();
            this.AusrArray[6] = this.readDouble();
            this.AusrArray[7] = this.readDouble();
            this.AusrArray[8] = this.readDouble();

            return bRet;

        }

        protected override bool onWrite()
        {
            bool bRet = true;


            // The single & still runs all nineteen writes after a failure, and the result is false
            // if any write returned false.
            bRet = bRet &
                this.write( this.MaterialNo ) &
                this.write( this.AustArray[0] ) &
                this.write( this.AustArray[1] ) &
                this.write( this.AustArray[2] ) &
                this.write( this.AustArray[3] ) &
                this.write( this.AustArray[4] ) &
                this.write( this.AustArray[5] ) &
                this.write( this.AustArray[6] ) &
                this.write( this.AustArray[7] ) &
                this.write( this.AustArray[8] ) &
                this.write( this.AusrArray[0] ) &
                this.write( this.AusrArray[1] ) &
                this.write( this.AusrArray[2] ) &
                this.write( this.AusrArray[3] ) &
                this.write( this.AusrArray[4] ) &
                this.write( this.AusrArray[5] ) &
                this.write( this.AusrArray[6] ) &
                this.write( this.AusrArray[7] ) &
                this.write( this.AusrArray[8] );

            // Terminates the record after the last AusrArray slot.
            this.writeLf();

            return bRet;
        }

        /// <summary>
        /// Checks AusrArray before AustArray, and the first differing array returns false. Slots
        /// are compared exactly, so 0.3 and 0.1 + 0.2 count as different.
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;

            Model.Db111_AspModelSectionJoint objChk = 
                model as Model.Db111_AspModelSectionJoint;

            if (objChk == null)
            {
                // 不一致
                return bRet;
            }

            // 断面ID による突合対策の必要があるか… 作成するわけでもないし…           
            if ( this.AusrArray.SequenceEqual( objChk.AusrArray ) == false )
            {
                return bRet;
            }
            if ( this.AustArray.SequenceEqual( objChk.AustArray ) == false )
            {
                return bRet;
            }

            bRet = true;

            return bRet;
        }

    }
}
