/*
 * Stores one record as eight integers (LayerNo, AxisNo, the two AxisNoArray slots, BaseAxisNo,
 * Position, Distance, SectionNo) and moves them to and from a record stream through the base
 * class's readInt, write and writeLf. onRead and onWrite must stay in step, since both handle the
 * eight values in that single order. onEquals compares the same eight values one by one. The Nodes
 * list is held alongside them, but neither onRead, onWrite nor onEquals touches it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using StbDataBase.NSXml;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;


namespace AspDataBase.Model
{
	public class Db038_AspModelMemberOpen : AspModelAbst
	{

        /// <summary>
        /// Backing store for AxisNoArray. It stays null until the getter first runs, then holds one
        /// two-element array for the life of the object.
        /// </summary>
        private int[] m_aryNoAxis;

        public int LayerNo { get; set; }
        public int AxisNo { get; set; }
        public int[] AxisNoArray
        {
            get
            {
                // Lazy creation means callers never see null, so onRead can assign elements and
                // onEquals can call SequenceEqual without a check. With no setter, the length
                // stays fixed at 2.
                if ( m_aryNoAxis == null )
                {
                    m_aryNoAxis = new int[2];
                }
                return m_aryNoAxis;
            }
        }
        public int BaseAxisNo { get; set; }
        public int Position { get; set; }
        public int Distance { get; set; }
        public int SectionNo { get; set; }

        #region ノード配列

        /// <summary>
        /// Starts as an empty list, but the setter stores whatever list it is given, null included,
        /// by reference and without copying.
        /// </summary>
        protected List<StbNode> _Nodes = new List<StbNode>();

        public List<StbNode> Nodes
        {
            get
            {
                return this._Nodes;
            }
            set
            {
                this._Nodes = value;
            }
        }


        #endregion //ノード配列

        /// <summary>
        /// Values are read in exactly the order onWrite emits them; changing one order without the
        /// other shifts every later value. blnRet is never set to false here, so the method returns
        /// true.
        /// </summary>
        protected override bool onRead()
        {
            bool blnRet = true;

            this.LayerNo = this.readInt();
            this.AxisNo = this.readInt();
            this.AxisNoArray[0] = this.readInt();
            this.AxisNoArray[1] = this.readInt();
            this.BaseAxisNo = this.readInt();
            this.Position = this.readInt();
            this.Distance = this.readInt();
            this.SectionNo = this.readInt();

            return blnRet; 
        }   //  protected override bool onRead()

        protected override bool onWrite()
        {
            bool blnRet = true;


            // The single & still runs every write after one returns false, so all eight values are
            // emitted; the combined result is false if any write returned false.
            blnRet = blnRet &
                this.write ( this.LayerNo ) &
                this.write ( this.AxisNo ) &
                this.write ( this.AxisNoArray[0] ) & 
                this.write ( this.AxisNoArray[1] ) & 
                this.write ( this.BaseAxisNo ) &
                this.write ( this.Position ) &
                this.write ( this.Distance ) &
                this.write ( this.SectionNo );
            
            this.writeLf();

            return blnRet; 
        }
        /// <summary>
        /// Starts from a mismatch result, returns it for null or any other model type, and
        /// otherwise returns at the first differing field.
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;  // 不一致フラグオン

            Model.Db038_AspModelMemberOpen objChk =
                model as Model.Db038_AspModelMemberOpen;

            if ( objChk == null )
            {
                // 不一致
                return bRet;
            }


            // 面材(開口)ID による突合対策の必要があるか… 作成するわけでもないし…

            if ( this.LayerNo != objChk.LayerNo )
            {
                return bRet;
            }

            if ( this.AxisNo != objChk.AxisNo )
            {
                return bRet;
            }
            // Both two-element arrays are compared position by position, so {3, 5} and {5, 3} do
            // not match.
            if ( this.AxisNoArray.SequenceEqual(objChk.AxisNoArray) == false )
            {
                return bRet;
            }

            if ( this.BaseAxisNo != objChk.BaseAxisNo )
            {
                return bRet;
            }
            if ( this.Position != objChk.Position )
            {
                return bRet;
            }
            if ( this.Distance != objChk.Distance )
            {
                return bRet;
            }
            if ( this.SectionNo != objChk.SectionNo )
            {
                return bRet;
            }

            // ノードリストの確認は面倒なので省略

            bRet = true;

            return bRet;
        }

	}   //  public class Db038_AspModelMemberOpen

	/// <summary>
	/// 【38】面材(開口) リスト
	/// </summary>
	public class AspLstModelMemberOpenDb38
		: List<Db038_AspModelMemberOpen>
	{
	}
}
