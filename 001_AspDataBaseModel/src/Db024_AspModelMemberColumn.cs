/*
 * Holds one column record of nine values: two layer numbers, two axis numbers, a section number, a
 * double direction component, a joint position and two joint code numbers. onRead fills them in a
 * fixed order through the inherited readInt and readDouble. onWrite emits the same nine values in
 * the same order and ends the line with writeLf. onEquals compares them field by field. The order
 * in onRead and onWrite must stay identical, or a written record reads back into the wrong fields.
 * The three arrays are created lazily with two slots each and have no setter, so callers fill them
 * by index.
 */
using System.Xml.Serialization;
using System.Linq;

namespace AspDataBase.Model
{
   /// <summary>
   /// 柱材構造情報
   /// </summary>
   [System.Serializable]
   [XmlRoot("Column")]
   public class Db024_AspModelMemberColumn: AspModelAbst
   {
      #region private：
      /// <summary>
      /// Array fields stay null until their property getter first runs, which then allocates two
      /// zeroed slots; the scalar fields start at zero.
      /// </summary>
      private int[] m_nAryNoLayer;
      private int[] m_nAryNoAxis;
      private int m_nNoSection;
      private double m_rDirectionX;
      private int m_nPosJoint;
      private int[] m_nAryNumberJoint;
      #endregion
      #region public：
      /// <summary>
      /// 成層番号配列
      /// </summary>
      public int[] LayerNoArray
      {
         get
         {
            // Because of this lazy creation, LayerNoArray never yields null. Every later call
            // returns the same instance, so writes through an index persist.
            if (m_nAryNoLayer == null)
               m_nAryNoLayer = new int[2];
            return m_nAryNoLayer;
         }
      }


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
      /// 材方向X成分
      /// </summary>
      public double DirectionX
      {
         get
         {
            return m_rDirectionX;
         }
         set
         {
            m_rDirectionX = value;
         }
      }


      /// <summary>
      /// 下端位置
      /// </summary>
      public int JointPos
      {
         get
         {
            return m_nPosJoint;
         }
         set
         {
            m_nPosJoint = value;
         }
      }


    

      /// <summary>
      /// 接合部コードNo配列
      /// </summary>
      public int[] JointNoArray
      {
         get
         {
            if (m_nAryNumberJoint == null)
               m_nAryNumberJoint = new int[2];
            return m_nAryNumberJoint;
         }
      }
      #endregion

      /// <summary>
      /// 読み込む
      /// </summary>
      /// <returns></returns>
      protected override bool onRead()
      {
         bool blnRet = true;
         // Each readInt consumes the next value in sequence, so slots 0 and 1 are filled in the
         // order onWrite emitted them.
         this.LayerNoArray[0] = readInt();
         this.LayerNoArray[1] = readInt();
         this.AxisNoArray[0] = readInt();
         this.AxisNoArray[1] = readInt();
         this.SectionNo = readInt();
         // DirectionX is the only double in this record and uses readDouble; putting an int read
         // in its place would shift every later field.
         this.DirectionX = readDouble();
         this.JointPos = readInt();
         this.JointNoArray[0] = readInt();
         this.JointNoArray[1] = readInt();
         // blnRet is never changed here, so onRead returns true.
         return blnRet;
      }


      /// <summary>
      /// 書き込む
      /// </summary>
      /// <returns></returns>
      protected override bool onWrite()
      {
         bool blnRet = true;
         // The &= keeps blnRet false once any write reports false, while the remaining writes
         // still run.
         blnRet &= write(this.LayerNoArray[0]);
         blnRet &= write(this.LayerNoArray[1]);
         blnRet &= write(this.AxisNoArray[0]);
         blnRet &= write(this.AxisNoArray[1]);
         blnRet &= write(this.SectionNo);
         blnRet &= write(this.DirectionX);
         blnRet &= write(this.JointPos);
         blnRet &= write(this.JointNoArray[0]);
         blnRet &= write(this.JointNoArray[1]);
         // writeLf closes the record after the ninth value; its result is not folded into blnRet.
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
      // The as cast yields null when model is null or of another type, which returns false before
      // any field is compared. SequenceEqual compares the two-slot arrays element by element in
      // order, so {1,2} and {2,1} differ.
      bool blnRet = false;

      //ModelをDb024_AspModelMemberColumnにキャスト
      Db024_AspModelMemberColumn target = model as Db024_AspModelMemberColumn;

      //Modelのキャスティングに失敗 → 違うオブジェクトと判断
      if (target == null)
        return blnRet;

      //各プロパティを比較

      if (!this.LayerNoArray.SequenceEqual(target.LayerNoArray))
        return blnRet;
      if (!this.AxisNoArray.SequenceEqual(target.AxisNoArray))
        return blnRet;
      if (this.SectionNo != target.SectionNo)
        return blnRet;
      // DirectionX is compared with exact !=, so values such as 0.1+0.2 and 0.3 count as
      // different.
      if (this.DirectionX != target.DirectionX)
        return blnRet;
      if (this.JointPos != target.JointPos)
        return blnRet;
      if (!this.JointNoArray.SequenceEqual(target.JointNoArray))
         return blnRet;
      
      //すべて同じ → 同一のオブジェクトと判断
      blnRet = true;
      // Reached only when every compared field matched.
      return blnRet;
    }
   }
}
