/*
 * Stores No, Count and BarNo as one three-integer record in that order; equality depends only on
 * Count and BarNo.
 */
using System;
using System.Linq;

namespace AspDataBase.Model
{
	/// <summary>
	/// 【73】梁断面標準構成：梁の腹筋
	/// </summary>
	public class Db073_AspModelSectionGirderBarWeb : AspModelAbst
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
        /// Returns true without checking the values read; any change in order must be mirrored in
        /// onWrite.
        /// </summary>
        protected override bool onRead()
        {
            bool blnRet = true;
 
 			this.No = this.readInt();
			this.Count = this.readInt();
			this.BarNo = this.readInt();

           return blnRet; 
        }   //  protected override bool onRead()

        protected override bool onWrite()
        {
            bool blnRet = true;

			blnRet = blnRet &
				this.write ( this.No ) &
				this.write ( this.Count ) &
				this.write ( this.BarNo );
            
            this.writeLf();

            return blnRet; 
        }
        /// <summary>
        /// No is ignored, so two records that differ only in No compare equal.
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;

            Model.Db073_AspModelSectionGirderBarWeb objChk =
                model as Model.Db073_AspModelSectionGirderBarWeb;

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

			bRet = true;

            return bRet;
        }
	}   //  public class Db073_AspModelSectionGirderBarWeb
}
