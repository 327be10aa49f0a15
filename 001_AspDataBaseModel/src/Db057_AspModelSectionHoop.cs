/*
 * Stores No, BarNo and Pitch as one three-integer record, read and written in that order, while
 * onEquals compares only BarNo and Pitch.
 */
using StbDataBase.NSXml;

namespace AspDataBase.Model
{
	/// <summary>
	/// 【57】柱などの帯筋(補強筋) 標準配筋
	/// </summary>
	public class Db057_AspModelSectionHoop	: AspModelAbst
	{
		/// <summary>
		/// 面材番号
		/// </summary>
		public override int No { get; set; }
		/// <summary>
		/// 四隅の主筋 番号
		/// </summary>
		public int BarNo { get; set; }
		/// <summary>
		/// 補強筋間隔
		/// </summary>
		public int Pitch { get; set; }

        /// <summary>
        /// Returns true without checking the values read; any change in order must be mirrored in
        /// onWrite.
        /// </summary>
        protected override bool onRead()
        {
            bool blnRet = true;

			this.No = this.readInt();
			this.BarNo = this.readInt();
			this.Pitch = this.readInt();

            return blnRet; 
        }   //  protected override bool onRead()

        protected override bool onWrite()
        {
            bool blnRet = true;

			blnRet = blnRet &
				this.write ( this.No ) &
				this.write ( this.BarNo ) &
				this.write ( this.Pitch );
            
            this.writeLf();

            return blnRet; 
        }
        /// <summary>
        /// No is left out, so two records with different numbers but the same BarNo and Pitch
        /// compare equal.
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;

            Model.Db057_AspModelSectionHoop objChk =
                model as Model.Db057_AspModelSectionHoop;

            if ( objChk == null )
            {
                // 不一致
                return bRet;
            }


            // 断面ID による突合対策の必要があるか… 作成するわけでもないし…


			if ( this.BarNo != objChk.BarNo )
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
	}
}
