/*
 * Stores a section record of fifteen integers: No, LayerNo, Condition, CountEdge, ConcreteNo, a
 * three-slot MainBarNoArray and seven further reference numbers. onWrite splits it over two
 * terminated lines: No and LayerNo first, then the remaining thirteen values. It may write No
 * negated. onRead takes all fifteen in that same sequence. onEquals compares every field, No
 * included.
 */
using System;
using System.Linq;
using StbDataBase.NSXml;

namespace AspDataBase.Model
{
	/// <summary>
	/// 【62】梁断面標準構成
	/// </summary>
	public class Db062_AspModelSectionGirder : AspModelAbst
	{
        #region メンバ変数

        /// <summary>
        /// Backing array for MainBarNoArray, created with three zeroed slots on first access.
        /// </summary>
        private int[] m_nAryNoBarMain;

        #endregion

        #region プロパティ

        /// <summary>
        /// 層
        /// </summary>
		public int LayerNo { get; set; }
        
        
		/// <summary>
		/// 面材番号
		/// </summary>
		public override int No { get; set; }
		/// <summary>
		/// 鉄筋の配筋状態
		/// </summary>
		public int Condition { get; set; }
		/// <summary>
		/// 鉄筋の配置列数
		/// </summary>
		public int CountEdge { get; set; }
		/// <summary>
		/// コンクリートの番号
		/// </summary>
		public int ConcreteNo { get; set; }
		
        /// <summary>
		/// 主鉄筋の仕様 番号（上端、下端、中間）
		/// </summary>
		public int[] MainBarNoArray
		{
			get 
			{
				if ( m_nAryNoBarMain == null )
				{
					// With no setter, the length stays at three, matching the three reads and
					// writes of slots 0, 1 and 2.
					m_nAryNoBarMain = new int[3];
				}
				return m_nAryNoBarMain;
			}
		}
        
        /// <summary>
		/// STPの番号
		/// </summary>
		public int StpBarNo { get; set; }
        
        /// <summary>
		/// ウェブの鉄筋番号
		/// </summary>
		public int WebBarNo { get; set; }
        
        /// <summary>
		/// 間さく材の鉄筋仕様 番号
		/// </summary>
		public int SpaceBarNo { get; set; }
        
        /// <summary>
		/// 鉄骨 組立方番号
		/// </summary>
		public int AssemblyNo { get; set; }
        
        /// <summary>
		/// 鉄骨材料番号
		/// </summary>
		public int SteelNo { get; set; }
        
        /// <summary>
		/// 被覆材番号
		/// </summary>
		public int EarthNo { get; set; }
        
        /// <summary>
		/// 種別番号
		/// </summary>
		public int KindNo { get; set; }
        
        #endregion

        #region 読み書き処理

        /// <summary>
        /// Reads fifteen values in write order and assigns No exactly as read. The method returns
        /// true because blnRet is never changed.
        /// </summary>
        protected override bool onRead()
        {
            bool blnRet = true;

			this.No = this.readInt();
			this.LayerNo = this.readInt();
			this.Condition = this.readInt();
			this.CountEdge = this.readInt();
			this.ConcreteNo = this.readInt();
			this.MainBarNoArray[0] = this.readInt();
			this.MainBarNoArray[1] = this.readInt();
			this.MainBarNoArray[2] = this.readInt();
			this.StpBarNo = this.readInt();
			this.WebBarNo = this.readInt();
			this.SpaceBarNo = this.readInt();
			this.AssemblyNo = this.readInt();
			this.SteelNo = this.readInt();
			this.EarthNo = this.readInt();
			this.KindNo = this.readInt();


            return blnRet; 
        }   //  protected override bool onRead()

        protected override bool onWrite()
        {
			bool blnRet = true;

			// When isApiRecord is set, No is written with its sign flipped; for example, 12
			// becomes -12.
			blnRet = blnRet &
				this.write ( this.isApiRecord ? this.No * -1 : this.No ) &
				this.write ( this.LayerNo );
			// Ends the first line, which holds only No and LayerNo.
			this.writeLf();

			// Second line with the remaining thirteen values. The & operator still runs each write
			// after a failure and keeps the combined result false.
			blnRet = blnRet &
				this.write ( this.Condition ) &
				this.write ( this.CountEdge ) &
				this.write ( this.ConcreteNo ) &
				this.write ( this.MainBarNoArray[0] ) &
				this.write ( this.MainBarNoArray[1] ) &
				this.write ( this.MainBarNoArray[2] ) &
				this.write ( this.StpBarNo ) &
				this.write ( this.WebBarNo ) &
				this.write ( this.SpaceBarNo ) &
				this.write ( this.AssemblyNo ) &
				this.write ( this.SteelNo ) &
				this.write ( this.EarthNo ) &
				this.write ( this.KindNo );

			this.writeLf();

			return blnRet; 
        }   //  protected override bool onWrite()

        #endregion //読み書き処理

        #region 比較処理

        /// <summary>
        /// Returns false at the first differing field. No is included here, so records with equal
        /// contents but different numbers do not match.
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;  // 不一致フラグオン

            Model.Db062_AspModelSectionGirder objChk =
                model as Model.Db062_AspModelSectionGirder;

            if ( objChk == null )
            {
                // 不一致
                return bRet;
            }


			if ( this.No != objChk.No )
			{
				return bRet;
			}
			if ( this.AssemblyNo != objChk.AssemblyNo )
			{
				return bRet;
			}
			if ( this.ConcreteNo != objChk.ConcreteNo )
			{
				return bRet;
			}
			if ( this.Condition != objChk.Condition )
			{
				return bRet;
			}
			if ( this.CountEdge != objChk.CountEdge )
			{
				return bRet;
			}
			if ( this.EarthNo != objChk.EarthNo )
			{
				return bRet;
			}
			if ( this.LayerNo != objChk.LayerNo )
			{
				return bRet;
			}
			// Compares the three main-bar slots position by position.
			if ( this.MainBarNoArray.SequenceEqual(objChk.MainBarNoArray) == false )
			{
				return bRet;
			}
			if ( this.SpaceBarNo != objChk.SpaceBarNo )
			{
				return bRet;
			}
			if ( this.SteelNo != objChk.SteelNo )
			{
				return bRet;
			}
			if ( this.StpBarNo != objChk.StpBarNo )
			{
				return bRet;
			}
			if ( this.WebBarNo != objChk.WebBarNo )
			{
				return bRet;
			}
			if ( this.KindNo != objChk.KindNo )
			{
				return bRet;
			}


			bRet = true;

            return bRet;
        }

        #endregion //比較処理

	}   //  public class Db062_AspModelSectionGirder
}
