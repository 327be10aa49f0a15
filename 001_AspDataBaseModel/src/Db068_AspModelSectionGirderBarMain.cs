/*
 * Stores No and two seven-slot integer arrays, top and bottom, as one fifteen-value record: No,
 * then the seven UpBarArray slots, then the seven DownBarArray slots, in index order in both
 * onRead and onWrite. Clone gives a copy whose arrays are separate from the source's. onEquals
 * compares the two arrays slot by slot and ignores No.
 */
using System;
using System.Linq;

namespace AspDataBase.Model
{
	/// <summary>
	/// 【68】梁断面標準構成：梁の主鉄筋
	/// </summary>
	public class Db068_AspModelSectionGirderBarMain : AspModelAbst
	{
        #region メンバ変数

        /// <summary>
        /// Backing arrays; each stays null until its property getter creates seven zeroed slots.
        /// </summary>
        private int[] m_nAryBarUp;
        private int[] m_nAryBarDown;

        #endregion

        #region プロパティ

         /// <summary>
		/// 面材番号
		/// </summary>
		public override int No { get; set; }
		/// <summary>
		/// 上端鉄筋
		/// </summary>
		public int[] UpBarArray
		{
			get 
			{
				if ( m_nAryBarUp == null )
				{
					// With no setter, each array always has exactly the seven slots that onRead
					// and onWrite index.
					m_nAryBarUp = new int[7];
				}
				return m_nAryBarUp;
			}
		}
        
        /// <summary>
		/// 下端鉄筋
		/// </summary>
		public int[] DownBarArray
		{
			get 
			{
				if ( m_nAryBarDown == null )
				{
					m_nAryBarDown = new int[7];
				}
				return m_nAryBarDown;
			}
		}

        #endregion

        /// <summary>
        /// 梁主筋情報を複製する
        /// </summary>
        /// <returns></returns>
        public Db068_AspModelSectionGirderBarMain Clone()
        {
            // MemberwiseClone copies references to the arrays, so UpBarArray and DownBarArray
            // are copied separately to keep the clone independent of the source.
            Db068_AspModelSectionGirderBarMain objClone = this.MemberwiseClone() as Db068_AspModelSectionGirderBarMain;
            // A source whose arrays were never accessed still has null here. In that case the
            // clone also keeps null and builds its own array on first access, rather than sharing
            // one.
            if ( m_nAryBarUp != null )
            {
                objClone.m_nAryBarUp = (int[])m_nAryBarUp.Clone();
            }
            if ( m_nAryBarDown != null )
            {
                objClone.m_nAryBarDown = (int[])m_nAryBarDown.Clone();
            }
            return objClone;
        }

        #region 読み書き処理

        /// <summary>
        /// Reads the top slots 0 to 6 and then the bottom slots 0 to 6, matching onWrite. The
        /// method returns true because blnRet is never changed.
        /// </summary>
        protected override bool onRead()
        {
            bool blnRet = true;

            this.No = this.readInt();
            this.UpBarArray[0] = this.readInt();
            this.UpBarArray[1] = this.readInt();
            this.UpBarArray[2] = this.readInt();
            this.UpBarArray[3] = this.readInt();
            this.UpBarArray[4] = this.readInt();
            this.UpBarArray[5] = this.readInt();
            this.UpBarArray[6] = this.readInt();
            this.DownBarArray[0] = this.readInt();
            this.DownBarArray[1] = this.readInt();
            this.DownBarArray[2] = this.readInt();
            this.DownBarArray[3] = this.readInt();
            this.DownBarArray[4] = this.readInt();
            this.DownBarArray[5] = this.readInt();
            this.DownBarArray[6] = this.readInt();

            return blnRet; 
        }   //  protected override bool onRead()

        protected override bool onWrite()
        {
            bool blnRet = true;

            // The single & still runs all fifteen writes after a failure, and the result is false
            // if any write returned false.
            blnRet = blnRet &
                this.write ( this.No ) &
                this.write ( this.UpBarArray[0] ) &
                this.write ( this.UpBarArray[1] ) &
                this.write ( this.UpBarArray[2] ) &
                this.write ( this.UpBarArray[3] ) &
                this.write ( this.UpBarArray[4] ) &
                this.write ( this.UpBarArray[5] ) &
                this.write ( this.UpBarArray[6] ) &
                this.write ( this.DownBarArray[0] ) &
                this.write ( this.DownBarArray[1] ) &
                this.write ( this.DownBarArray[2] ) &
                this.write ( this.DownBarArray[3] ) &
                this.write ( this.DownBarArray[4] ) &
                this.write ( this.DownBarArray[5] ) &
                this.write ( this.DownBarArray[6] );
            
            this.writeLf();

            return blnRet; 
        }
        #endregion //読み書き処理

        #region 比較処理

        /// <summary>
        /// Checks the bottom array before the top one, and either mismatch returns false. No does
        /// not take part.
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;  // 不一致フラグオン

            Model.Db068_AspModelSectionGirderBarMain objChk =
                model as Model.Db068_AspModelSectionGirderBarMain;

            if ( objChk == null )
            {
                // 不一致
                return bRet;
            }


            // Slot order matters: {2, 2, 0, ...} against {2, 0, 2, ...} is a mismatch.
            if ( this.DownBarArray.SequenceEqual(objChk.DownBarArray) == false )
            {
                return bRet;
            }

            if ( this.UpBarArray.SequenceEqual(objChk.UpBarArray) == false )
            {
                return bRet;
            }

            bRet = true;

            return bRet;
        }

        #endregion //比較処理

	}   //  public class Db068_AspModelSectionGirderBarMain
}
