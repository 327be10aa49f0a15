/*
 * Stores a section record of eight integers: No, a type code and three two-element offset arrays.
 * onRead and onWrite both process No and ConstructType first, then the arrays in the order axial,
 * steel, flange, with index 0 before index 1 in each. The arrays are created lazily by their
 * getters and have no setters, so their length is fixed at two. onEquals compares the type code
 * and the three arrays, and No takes no part in equality.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
    /// <summary>
    /// 【58】柱断面パラメータ
    /// </summary>
    [Serializable]
    [XmlRoot("ColumnSection")]
    public class Db058_AspModelSectionColumn : AspModelAbst
    {
        /// <summary>
        /// Three backing arrays, one for each offset pair. Each stays null until its property
        /// getter first creates a two-element array.
        /// </summary>
        private int[] m_nAryOffsetAxial;
        private int[] m_nAryOffsetSteel;
        private int[] m_nAryOffsetFrange;

        /// <summary>
        /// 断面ID
        /// </summary>
        public override int No { get; set; }

        /// <summary>
        /// 柱種別
        /// </summary>
        public int ConstructType { get; set; }

        /// <summary>
        /// 軸鉄筋かぶり
        /// </summary>
        public int[] AxialOffsetArray
        {
            get
            {
                // Lazy creation keeps each property non-null, which onRead needs for element
                // assignment and onEquals needs for SequenceEqual.
                if (m_nAryOffsetAxial == null)
                {
                    m_nAryOffsetAxial = new int[2];
                }
                return m_nAryOffsetAxial;
            }
        }

        /// <summary>
        /// 鉄骨かぶり
        /// </summary>
        public int[] SteelOffsetArray
        {
            get
            {
                if (m_nAryOffsetSteel == null)
                {
                    m_nAryOffsetSteel = new int[2];
                }
                return m_nAryOffsetSteel;
            }
        }

        /// <summary>
        /// フランジかぶり
        /// </summary>
        public int[] FrangeOffsetArray
        {
            get
            {
                if (m_nAryOffsetFrange == null)
                {
                    m_nAryOffsetFrange = new int[2];
                }
                return m_nAryOffsetFrange;
            }
        }
        
        /// <summary>
        /// Fills index 0 and then index 1 of each pair. onWrite uses the same sequence, and moving
        /// either breaks round trips.
        /// </summary>
        protected override bool onRead()
        {
            bool blnRet = true;

            this.No = this.readInt();
            this.ConstructType = this.readInt();
            this.AxialOffsetArray[0] = this.readInt();
            this.AxialOffsetArray[1] = this.readInt();
            this.SteelOffsetArray[0] = this.readInt();
            this.SteelOffsetArray[1] = this.readInt();
            this.FrangeOffsetArray[0] = this.readInt();
            this.FrangeOffsetArray[1] = this.readInt();

            return blnRet;

        }   //  protected override bool onRead()

        protected override bool onWrite()
        {
            bool blnRet = true;

            // The single & still performs every write after a failure and leaves the result false
            // if any write returned false.
            blnRet = blnRet &
                this.write( this.No ) &
                this.write( this.ConstructType ) &
                this.write( this.AxialOffsetArray[0] ) &
                this.write( this.AxialOffsetArray[1] ) &
                this.write( this.SteelOffsetArray[0] ) &
                this.write( this.SteelOffsetArray[1] ) &
                this.write( this.FrangeOffsetArray[0] ) &
                this.write( this.FrangeOffsetArray[1] );

            this.writeLf();

            return blnRet;
        }
        /// <summary>
        /// Returns false at the first difference; No is never checked, so renumbered copies still
        /// match.
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;

            Model.Db058_AspModelSectionColumn objChk =
                model as Model.Db058_AspModelSectionColumn;

            if ( objChk == null )
            {
                // 不一致
                return bRet;
            }

            // 断面ID による突合対策の必要があるか… 作成するわけでもないし…

            if ( this.ConstructType != objChk.ConstructType )
            {
                return bRet;
            }

            // Pairs match only position by position; for example, {40, 50} against {50, 40} is a
            // mismatch.
            if ( this.AxialOffsetArray.SequenceEqual( objChk.AxialOffsetArray ) == false )
            {
                return bRet;
            }
            if ( this.SteelOffsetArray.SequenceEqual( objChk.SteelOffsetArray ) == false )
            {
                return bRet;
            }
            if ( this.FrangeOffsetArray.SequenceEqual( objChk.FrangeOffsetArray ) == false )
            {
                return bRet;
            }

            bRet = true;

            return bRet;
        }
    }   //  Db058_AspModelSectionColumn
}
