/*
 * Stores a steel shape record of sixteen integers: No, a shape type code, H, B, Tw, Tf, R, the
 * values Hs, Tws, Bfb and Tfb, three material numbers, Direction and Position. onRead and onWrite
 * handle them in that one order. Name derives a text label from Type, H, B, Tw, Tf and R on each
 * access and is never stored. onEquals compares every field except No, and also compares the
 * label.
 */
using System;
using System.Linq;
using StbDataBase.NSXml;

namespace AspDataBase.Model
{
	/// <summary>
	/// 【76】梁断面標準構成：鉄骨
	/// </summary>
	public class Db076_AspModelSectionGirderSteel : AspModelAbst
	{
        #region メンバ変数

        /// <summary>
        /// Backing array for MaterialNoArray, created with three zeroed slots on first access.
        /// </summary>
        private int[] m_aryNoMaterial;

        #endregion

        #region プロパティ

        /// <summary>
		/// 断面ＩＤ
		/// </summary>
		public override int No { get; set; }
		/// <summary>
		/// 鉄骨種別
		/// </summary>
        public int Type { get; set; }
		/// <summary>
		/// 高さ
		/// </summary>
		public int H { get; set; }
		/// <summary>
		/// 幅
		/// </summary>
        public int B { get; set; }
		/// <summary>
		/// 腹板厚
		/// </summary>
        public int Tw { get; set; }
		/// <summary>
		/// フランジ厚
		/// </summary>
        public int Tf { get; set; }
		/// <summary>
		/// R
		/// </summary>
        public int R { get; set; }
		/// <summary>
		/// スチフナ鋼板方向
		/// </summary>
        public int Hs { get; set; }
		/// <summary>
		/// スチフナ鋼板厚
		/// </summary>
        public int Tws { get; set; }
		/// <summary>
		/// スチフナ鋼板幅
		/// </summary>
        public int Bfb { get; set; }
		/// <summary>
		/// スチフナ鋼板厚
		/// </summary>
        public int Tfb { get; set; }
		/// <summary>
		/// 部材番号
		/// </summary>
        public int[] MaterialNoArray
        {
            get
            {
                if ( m_aryNoMaterial == null )
                {
                    // With no setter, the length stays at three, matching the three slots read and
                    // written.
                    m_aryNoMaterial = new int[3];
                }
                return m_aryNoMaterial;
            }
        }
		/// <summary>
		/// 連結板方向
		/// </summary>
        public int Direction { get; set; }
		/// <summary>
		/// 連結板配置
		/// </summary>
        public int Position { get; set; }

        #endregion

		/// <summary>
		/// 鉄骨断面名
		/// </summary>
		public string Name
		{
			// Recomputed on every access. Only Types 0, 1 and 12 to 15 have a format, so any other
			// Type gives an empty label. R is multiplied by 0.1 and printed with one decimal; for
			// example, R 18 prints as 1.8.
			get 
			{
				string strRet = string.Empty;
				switch ( this.Type )  
				{  
					case  0://H鋼
						// Example: H 600, B 200, Tw 11, Tf 17 and R 13 give RH-600*200*11*17*1.3.
						strRet = string.Format( "RH-{0:D}*{1:D}*{2:D}*{3:D}*{4:F1}", this.H ,this.B ,this.Tw ,this.Tf, this.R*0.1 );  
						break;  
					case  1://	BH鋼
						strRet = string.Format( "BH-{0:D}*{1:D}*{2:D}*{3:D}", this.H ,this.B ,this.Tw ,this.Tf );  
						break;
					case  12: // 十字
						// Types 12 through 15 print Tw twice and never use Tf.
						strRet = string.Format( "RC-{0:D}*{1:D}*{2:D}*{3:D}*{4:F1}", this.H ,this.B ,this.Tw, this.Tw, this.R*0.1 );  
						break;
					case  13:// Ｌ鋼
						strRet = string.Format( "RL-{0:D}*{1:D}*{2:D}*{3:D}*{4:F1}", this.H ,this.B ,this.Tw, this.Tw, this.R*0.1 );
						break;
					case  14:// 2 重十字
						strRet = string.Format( "2RC-{0:D}*{1:D}*{2:D}*{3:D}*{4:F1}", this.H ,this.B ,this.Tw, this.Tw, this.R*0.1 );
						break;
					case  15:// 2×Ｌ
						strRet = string.Format( "2RL-{0:D}*{1:D}*{2:D}*{3:D}*{4:F1}", this.H ,this.B ,this.Tw, this.Tw, this.R*0.1 );
						break;
				}  

				return strRet;
			}
		}

        #region 読み書き処理

        /// <summary>
        /// Reads sixteen values in write order and returns true, because blnRet is never changed.
        /// </summary>
        protected override bool onRead()
        {
            bool blnRet = true;

			this.No = this.readInt();
			this.Type = this.readInt();
			this.H = this.readInt();
			this.B = this.readInt();
			this.Tw = this.readInt();
			this.Tf = this.readInt();
			this.R = this.readInt();
			this.Hs = this.readInt();
			this.Tws = this.readInt();
			this.Bfb = this.readInt();
			this.Tfb = this.readInt();
			this.MaterialNoArray[0] = this.readInt();
			this.MaterialNoArray[1] = this.readInt();
			this.MaterialNoArray[2] = this.readInt();
			this.Direction = this.readInt();
			this.Position = this.readInt();

            return blnRet; 
        }   //  protected override bool onRead()

        protected override bool onWrite()
        {
			bool blnRet = true;

			// The single & runs all sixteen writes even after a failure, and the result is false
			// if any write returned false.
			blnRet = blnRet &
				this.write ( this.No ) &
				this.write ( this.Type ) &
				this.write ( this.H ) &
				this.write ( this.B ) &
				this.write ( this.Tw ) &
				this.write ( this.Tf ) &
				this.write ( this.R ) &
				this.write ( this.Hs ) &
				this.write ( this.Tws ) &
				this.write ( this.Bfb ) &
				this.write ( this.Tfb ) &
				this.write ( this.MaterialNoArray[0] ) &
				this.write ( this.MaterialNoArray[1] ) &
				this.write ( this.MaterialNoArray[2] ) &
				this.write ( this.Direction ) &
				this.write ( this.Position );
            
			this.writeLf();

			return blnRet; 
        }
        #endregion //読み書き処理

        #region 比較処理

        /// <summary>
        /// Fields are checked in alphabetical order, and the first difference returns false. No is
        /// never compared.
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;  // 不一致フラグオン

            Model.Db076_AspModelSectionGirderSteel objChk =
                model as Model.Db076_AspModelSectionGirderSteel;

            if ( objChk == null )
            {
                // 不一致
                return bRet;
            }


			if ( this.B != objChk.B )
			{
				return bRet;
			}
			if ( this.Bfb != objChk.Bfb )
			{
				return bRet;
			}
			if ( this.Direction != objChk.Direction )
			{
				return bRet;
			}
			if ( this.H != objChk.H )
			{
				return bRet;
			}
			if ( this.Hs != objChk.Hs )
			{
				return bRet;
			}
			if ( this.MaterialNoArray.SequenceEqual(objChk.MaterialNoArray) == false )
			{
				return bRet;
			}
			// For a Type with no format, both labels are empty and match here, so only the other
			// field checks can separate such records.
			if ( this.Name != objChk.Name )
			{
				return bRet;
			}
			if ( this.Position != objChk.Position )
			{
				return bRet;
			}
			if ( this.R != objChk.R )
			{
				return bRet;
			}
			if ( this.Tf != objChk.Tf )
			{
				return bRet;
			}
			if ( this.Tfb != objChk.Tfb )
			{
				return bRet;
			}
			if ( this.Tw != objChk.Tw )
			{
				return bRet;
			}
			if ( this.Tws != objChk.Tws )
			{
				return bRet;
			}
			if ( this.Type != objChk.Type )
			{
				return bRet;
			}

			bRet = true;

            return bRet;
        }

        #endregion //比較処理

	}   //  public class Db076_AspModelSectionGirderSteel
}
