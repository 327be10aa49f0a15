/*
 * Stores a steel shape record of eleven integers: No, a shape type code, H, B, Tw, Tf, R, two
 * material numbers, DirectionCL and PosWeb. It also derives a text label from some of them. onRead
 * and onWrite move the integers in that fixed order, No first and PosWeb last. Name rebuilds the
 * label from Type, H, B, Tw, Tf and R on every access, so it reflects the current values and is
 * never stored or written. onEquals compares every field except No, and also compares the derived
 * label.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
	/// <summary>
	/// 【59】柱の鉄骨情報
	/// </summary>
	[Serializable]
	[XmlRoot("ColumnSection")]
	public class Db059_AspModelSectionColumnSteel : AspModelAbst
	{
        #region メンバ変数
                
    	private int m_nType;
		private int m_nH;
		private int m_nB;
		private int m_nTw;
		private int m_nTf;
        /// <summary>
        /// Backing array for MaterialNoArray, created with two zeroed elements on first access.
        /// </summary>
        private int[] m_aryNoMaterial;
		private int m_nDirectionCL;
		private int m_nPosWeb;  

        #endregion

        #region プロパティ

        /// <summary>
        /// 断面ＩＤ
        /// </summary>
        public override int No { get; set; }
        
		/// <summary>
		/// 鉄骨種別
		/// </summary>
		public int Type
		{
			get 
			{
				return m_nType;
			}
			set 
			{
				m_nType = value;
			}
		}

		/// <summary>
		/// 高さ
		/// </summary>
		public int H
		{
			get 
			{
				return m_nH;
			}
			set 
			{
				m_nH = value;
			}
		}		
		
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
		/// 腹板厚
		/// </summary>
		public int Tw
		{
			get 
			{
				return m_nTw;
			}
			set 
			{
				m_nTw = value;
			}
		}	
		/// <summary>
		/// フランジ厚
		/// </summary>
		public int Tf
		{
			get 
			{
				return m_nTf;
			}
			set 
			{
				m_nTf = value;
			}
		}	
		/// <summary>
		/// R
		/// </summary>
		public int R { get; set; }
    

        /// <summary>
        /// 部材番号
        /// </summary>
        public int[] MaterialNoArray
        {
            get
            {
                if ( m_aryNoMaterial == null )
                {
                    m_aryNoMaterial = new int[2];
                }
                return m_aryNoMaterial;
            }
        }

		
		/// <summary>
		/// 材料(心)
		/// </summary>
		public int DirectionCL
		{
			get 
			{
				return m_nDirectionCL;
			}
			set 
			{
				m_nDirectionCL = value;
			}
		}	
		/// <summary>
		/// 位置
		/// </summary>
		public int PosWeb
		{
			get 
			{
				return m_nPosWeb;
			}
			set 
			{
				m_nPosWeb = value;
			}
		}

        #endregion

		/// <summary>
		/// 鉄骨断面名
		/// </summary>
		public string Name
		{
			// Built on each read, with no backing field. R is multiplied by 0.1 and printed with
			// one decimal, so R 13 prints as 1.3. The decimal separator follows the current
			// culture, because string.Format is called without a format provider.
			get 
			{
				string strRet = string.Empty;
				switch ( this.Type )  
				{  
					// Example: Type 0 with H 400, B 200, Tw 8, Tf 13 and R 13 gives
					// RH-400*200*8*13*1.3.
					case  0://H鋼
						strRet = string.Format( "RH-{0:D}*{1:D}*{2:D}*{3:D}*{4:F1}", this.H ,this.B ,this.Tw ,this.Tf, this.R*0.1 );  
						break;  
					// Types 1, 3, 22 and 24 print four dimensions and leave R out.
					case  1://	BH鋼
						strRet = string.Format( "BH-{0:D}*{1:D}*{2:D}*{3:D}", this.H ,this.B ,this.Tw ,this.Tf );  
						break;
					case  3://	BOX鋼
						strRet = string.Format( "BX-{0:D}*{1:D}*{2:D}*{3:D}", this.H ,this.B ,this.Tw ,this.Tf );  
						break;
					// Prints H, B, Tw and R; Tf does not appear.
					case  4: // 角鋼管
						strRet = string.Format( "RX-{0:D}*{1:D}*{2:D}*{3:F1}", this.H ,this.B ,this.Tw, this.R*0.1 );  
						break;
					case  5: // 鋼管
						// Only B and Tw appear; for example, B 318 and Tw 6 give P-318*6.
						strRet = string.Format( "P-{0:D}*{1:D}", this.B ,this.Tw );  
						break;
					case  12: // 十字
						// Types 12 through 15 print Tw in both the third and fourth positions, so
						// Tf has no effect on these labels.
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
					case  16:// 丸鋼
						// Only B appears; for example, B 25 gives RB-25.
						strRet = string.Format( "RB-{0:D}", this.B );  
						break;
					case  21://T 鋼
						strRet = string.Format( "TD-{0:D}*{1:D}*{2:D}*{3:D}*{4:F1}", this.H ,this.B ,this.Tw ,this.Tf, this.R*0.1 );  
						break;
					case  22://B 鋼
						strRet = string.Format( "BD-{0:D}*{1:D}*{2:D}*{3:D}", this.H ,this.B ,this.Tw ,this.Tf );  
						break;
					case  23://U 鋼
						strRet = string.Format( "TU-{0:D}*{1:D}*{2:D}*{3:D}*{4:F1}", this.H ,this.B ,this.Tw ,this.Tf, this.R*0.1 );  
						break;
					case  24://U 鋼
						strRet = string.Format( "BU-{0:D}*{1:D}*{2:D}*{3:D}", this.H ,this.B ,this.Tw ,this.Tf );  
						break;
				}  

				// A Type with no case, such as 2, 6 to 11 or 17 to 20, returns an empty label.
				return strRet;
			}
		}

        /// <summary>
        /// Reads in the same order onWrite writes; the method returns true because blnRet is never
        /// changed.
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
            this.MaterialNoArray[0] = this.readInt();
            this.MaterialNoArray[1] = this.readInt();
            this.DirectionCL = this.readInt();
            this.PosWeb = this.readInt();

            return blnRet; 
        }   //  protected override bool onRead()

        protected override bool onWrite()
        {
            bool blnRet = true;

            // The single & runs all eleven writes even after a failure, and the result is false if
            // any write returned false.
            blnRet = blnRet &
                    this.write ( this.No ) &
                    this.write ( this.Type ) &
					this.write ( this.H ) &
					this.write ( this.B ) &
					this.write ( this.Tw ) &
					this.write ( this.Tf ) &
                    this.write ( this.R ) &
                    this.write ( this.MaterialNoArray[0] ) &
                    this.write ( this.MaterialNoArray[1] ) &
					this.write ( this.DirectionCL ) &
					this.write ( this.PosWeb );
            
            this.writeLf();

            return blnRet; 
        }

        #region 比較処理

        /// <summary>
        /// Checks run in alphabetical order of property names rather than record order, and the
        /// first difference returns false. No is never compared.
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;

            Model.Db059_AspModelSectionColumnSteel objChk =
                model as Model.Db059_AspModelSectionColumnSteel;

            if ( objChk == null )
            {
                // 不一致
                return bRet;
            }


            if ( this.B != objChk.B )
            {
                return bRet;
            }
            if ( this.DirectionCL != objChk.DirectionCL )
            {
                return bRet;
            }
            if ( this.H != objChk.H )
            {
                return bRet;
            }
            if ( this.MaterialNoArray.SequenceEqual(objChk.MaterialNoArray) == false )
            {
                return bRet;
            }
            // The labels are compared by value. For a Type with no case, both labels are empty and
            // match, so only the separate field checks can tell such records apart.
            if ( this.Name != objChk.Name )
            {
                return bRet;
            }
            if ( this.PosWeb != objChk.PosWeb )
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
            if ( this.Tw != objChk.Tw )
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

	}   //  public class Db059_AspModelSectionColumnSteel
}
