/*
 * Stores five integers (No, Count, BarNo, Pitch, DirectionNo) as one record, read and written in
 * that order; onEquals compares all of them except No.
 */
using System;
using System.Linq;

namespace AspDataBase.Model
{
	/// <summary>
	/// 【71】梁断面標準構成：梁の補強筋
	/// </summary>
	public class Db071_AspModelSectionGirderBarStp : AspModelAbst
	{
		/// <summary>
		/// 面材番号
		/// </summary>
		public override int No { get; set; }
		/// <summary>
		/// 配筋数
		/// </summary>
		public int Count { get; set; }
		/// <summary>
		/// 鉄筋番号
		/// </summary>
		public int BarNo { get; set; }
		/// <summary>
		/// 補強筋間隔
		/// </summary>
		public int Pitch { get; set; }
		/// <summary>
		/// 配置方向
		/// </summary>
		public int DirectionNo { get; set; }

        /// <summary>
        /// Order must match onWrite. The method returns true because blnRet is never changed.
        /// </summary>
        protected override bool onRead()
        {
            bool blnRet = true;

			this.No = this.readInt();
			this.Count = this.readInt();
			this.BarNo = this.readInt();
			this.Pitch = this.readInt();
			this.DirectionNo = this.readInt();

            return blnRet; 
        }   //  protected override bool onRead()

        protected override bool onWrite()
        {
            bool blnRet = true;

			// The single & runs all five writes even after a failure, and the result is false if
			// any write returned false.
			blnRet = blnRet &
				this.write ( this.No ) &
				this.write ( this.Count ) &
				this.write ( this.BarNo ) &
				this.write ( this.Pitch ) &
				this.write ( this.DirectionNo );
            
            this.writeLf();

            return blnRet; 
        }
        /// <summary>
        /// Fields are checked in alphabetical order. A record renumbered with the same Count,
        /// BarNo, Pitch and DirectionNo still matches.
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;

            Model.Db071_AspModelSectionGirderBarStp objChk =
                model as Model.Db071_AspModelSectionGirderBarStp;

            if ( objChk == null )
            {
                // 不一致
                return bRet;
            }

			if ( this.BarNo != objChk.BarNo )
			{
				return bRet;
			}
			if ( this.Count != objChk.Count )
			{
				return bRet;
			}
			if ( this.DirectionNo != objChk.DirectionNo )
			{
				return bRet;
			}
			if ( this.Pitch != objChk.Pitch )
			{
				return bRet;
			}

			bRet = true;

            return bRet;

        }

	}   //  public class Db071_AspModelSectionGirderBarStp
}
