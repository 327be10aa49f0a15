/*
 * Stores four integer dimensions (B, D, Dx, Dy) under a number, written and read as one five-value
 * record with No first. onEquals compares only the four dimensions, and Clone returns a copy that
 * shares no state with its source.
 */
namespace AspDataBase.Model
{
	/// <summary>
	/// 【67】梁断面標準構成：コンクリート
	/// </summary>
	public class Db067_AspModelSectionGirderConcrete : AspModelAbst
	{

        #region メンバ変数

        /// <summary>
        /// Backing fields for B, D, Dx and Dy, wrapped one-to-one by the properties below.
        /// </summary>
        private int m_nB;
        private int m_nD;
        private int m_nDx;
        private int m_nDy;

       #endregion

        #region プロパティ

		/// <summary>
		/// ID
		/// </summary>
		public override int No { get; set; }
		/// <summary>
		/// 幅
		/// </summary>
		public int B
		{
			get 
			{
				return m_nB;
			}
			set 
			{
				m_nB = value;
			}
		}
		/// <summary>
		/// 高さ
		/// </summary>
		public int D
		{
			get 
			{
				return m_nD;
			}
			set 
			{
				m_nD = value;
			}
		}
		/// <summary>
		/// かぶり1
		/// </summary>
		public int Dx
		{
			get 
			{
				return m_nDx;
			}
			set 
			{
				m_nDx = value;
			}
		}
		/// <summary>
		/// かぶり2
		/// </summary>
		public int Dy
		{
			get 
			{
				return m_nDy;
			}
			set 
			{
				m_nDy = value;
			}
		}

        #endregion

        /// <summary>
        /// コンクリート配筋情報を複製する
        /// </summary>
        /// <returns></returns>
        public Db067_AspModelSectionGirderConcrete Clone()
        {
            // MemberwiseClone copies every field, and all of them are ints, so later changes to
            // the clone never reach the original.
            return this.MemberwiseClone() as Db067_AspModelSectionGirderConcrete;
        }


        #region 読み書き処理

        /// <summary>
        /// Reads in the same order onWrite writes, and returns true without checking the values.
        /// </summary>
        protected override bool onRead()
        {
            bool blnRet = true;

            this.No = this.readInt();
            this.B = this.readInt();
            this.D = this.readInt();
            this.Dx = this.readInt();
            this.Dy = this.readInt();

            return blnRet; 
        }   //  protected override bool onRead()

        protected override bool onWrite()
        {
            bool blnRet = true;

            // The single & runs all five writes even after a failure, and the result is false if
            // any write returned false.
            blnRet = blnRet &
                this.write ( this.No ) &
                this.write ( this.B ) &
                this.write ( this.D ) &
                this.write ( this.Dx ) &
                this.write ( this.Dy );
            
            this.writeLf();

            return blnRet; 
        }
        #endregion //読み書き処理

        #region 比較処理

        /// <summary>
        /// No is not compared, so a clone given a different No still equals its source.
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;  // 不一致フラグオン

            Model.Db067_AspModelSectionGirderConcrete objChk =
                model as Model.Db067_AspModelSectionGirderConcrete;

            if ( objChk == null )
            {
                // 不一致
                return bRet;
            }


            if ( this.B != objChk.B )
            {
                return bRet;
            }
            if ( this.D != objChk.D )
            {
                return bRet;
            }
            if ( this.Dx != objChk.Dx )
            {
                return bRet;
            }
            if ( this.Dy != objChk.Dy )
            {
                return bRet;
            }

            bRet = true;

            return bRet;

        }

        #endregion //比較処理

	}   //  public class Db067_AspModelSectionGirderConcrete
}
