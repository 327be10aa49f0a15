/*
 * Holds one girder record of seven ints: a layer number, an axis number, two axis numbers, a
 * section number and two joint code numbers. onRead reads them, onWrite writes them on one line
 * and onEquals compares them, all in matching order. StartNodeId, EndNodeId, bOutsideStart and
 * bOutsideEnd live only on the object: none of the three methods reads, writes or compares them.
 * TypeAxisArray names the two array slots, x as 0 and y as 1.
 */
using System.Xml.Serialization;
using System.Linq;

namespace AspDataBase.Model
{
   /// <summary>
   /// 梁材
   /// </summary>
   [System.Serializable]
   [XmlRoot("Girder")]
   public class Db026_AspModelMemberGirder: AspModelAbst
   {
      /// <summary>
      /// AxisNoArray・JointNoArrayの添字
      /// </summary>
      public enum TypeAxisArray { x, y }

      #region private：
      /// <summary>
      /// Both array fields are allocated with two slots on their first getter access.
      /// </summary>
      private int[] m_nAryNoAxis;
      private int m_nNoSection;
      private int[] m_nAryNumberJoint;
      #endregion
      #region public：

      /// <summary>
      /// 成層番号
      /// </summary>
      public int LayerNo { get; set; }

      /// <summary>
      /// 軸番号
      /// </summary>
      public int AxisNo { get; set; }


      /// <summary>
      /// 軸番号配列
      /// </summary>
      public int[] AxisNoArray
      {
         get
         {
            if (m_nAryNoAxis == null)
               m_nAryNoAxis = new int[2];
            return m_nAryNoAxis;
         }
      }


      /// <summary>
      /// 断面番号
      /// </summary>
      public int SectionNo
      {
         get
         {
            return m_nNoSection;
         }
         set
         {
            m_nNoSection = value;
         }
      }


      /// <summary>
      /// 接合部コードNoArray
      /// </summary>
      public int[] JointNoArray
      {
         get
         {
            if (m_nAryNumberJoint == null)
               m_nAryNumberJoint = new int[2];
            return m_nAryNumberJoint;
         }
         // Unlike AxisNoArray, JointNoArray can be replaced. onRead and onWrite index slots 0 and
         // 1, so an assigned array needs at least two elements. Assigning null makes the next get
         // create a fresh zeroed pair.
         set
         {
            m_nAryNumberJoint = value;
         }
      }


      /// <summary>
      /// 始端節点番号
      /// </summary>
      public int StartNodeId { get; set; }

      /// <summary>
      /// 終端節点番号
      /// </summary>
      public int EndNodeId { get; set; }

      /// <summary>
      /// 始端区間のオフセットの有無区間
      /// </summary>
      public bool bOutsideStart { get; set; }

      /// <summary>
      /// 終端区間のオフセットの有無区間
      /// </summary>
      public bool bOutsideEnd { get; set; }
      #endregion

      /// <summary>
      /// 読み込む
      /// </summary>
      /// <returns></returns>
      protected override bool onRead()
      {
         bool blnRet = true;
         // Read order must mirror onWrite: LayerNo, AxisNo, the axis pair, SectionNo, then the
         // joint pair.
         this.LayerNo = readInt();
         this.AxisNo = readInt();
         this.AxisNoArray[0] = readInt();
         this.AxisNoArray[1] = readInt();
         this.SectionNo = readInt();
         this.JointNoArray[0] = readInt();
         this.JointNoArray[1] = readInt();
         // blnRet stays true; individual reads are not checked here.
         return blnRet;
      }


      /// <summary>
      /// 書き込む
      /// </summary>
      /// <returns></returns>
      protected override bool onWrite()
      {
         bool blnRet = true;
         // Each write result is ANDed in, so a single false makes the whole result false while
         // later values are still written.
         blnRet &= write(this.LayerNo);
         blnRet &= write(this.AxisNo);
         blnRet &= write(this.AxisNoArray[0]);
         blnRet &= write(this.AxisNoArray[1]);
         blnRet &= write(this.SectionNo);
         blnRet &= write(this.JointNoArray[0]);
         blnRet &= write(this.JointNoArray[1]);
         writeLf();
         return blnRet;
      }

     /// <summary>
    /// パラメータ情報の内容が同一かどうかを判定
    /// </summary>
    /// <param name="model">比較するＤＢモデルクラス</param>
    /// <returns></returns>
    protected override bool onEquals(AspModelAbst model)
    {
      // A null or differently typed model fails the as cast and returns false.
      bool blnRet = false;

      //ModelをDb026_AspModelMemberGirderにキャスト
      Db026_AspModelMemberGirder target = model as Db026_AspModelMemberGirder;
  
      //Modelのキャスティングに失敗 → 違うオブジェクトと判断
      if (target == null)
        return blnRet;

      //各プロパティを比較
      if (this.LayerNo != target.LayerNo)
         return blnRet;
      if (this.AxisNo != target.AxisNo)
         return blnRet;
      // SequenceEqual checks length and each element in order; with the getters' fixed two slots,
      // only the values decide.
      if (!this.AxisNoArray.SequenceEqual(target.AxisNoArray))
         return blnRet;
      if (this.SectionNo != target.SectionNo)
         return blnRet;
      if (!this.JointNoArray.SequenceEqual(target.JointNoArray))
         return blnRet;
      
      //すべて同じ → 同一のオブジェクトと判断
      blnRet = true;
      // True only after all five checks pass; the node ids and offset flags play no part.
      return blnRet;
    }
   }
}
