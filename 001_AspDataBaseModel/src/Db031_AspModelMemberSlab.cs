/*
 * Holds one slab-opening record of six ints: a layer number, an axis index, three axis numbers and
 * an axis number. They are read and written in that order, with writeLf closing the line, and
 * compared field by field in onEquals. The axis array is created lazily with three slots and has
 * no setter.
 */
using System.Linq;

namespace AspDataBase.Model
{
   /// <summary>
   /// スラブ開孔
   /// </summary>
   public class Db031_AspModelMemberSlab: AspModelAbst
   {
      #region private：
      /// <summary>
      /// Null until AxisNoArray is first read; fixed at three slots after that.
      /// </summary>
      private int[] m_nAryNoAxis;
      #endregion
      #region public：

      /// <summary>
      /// 成層番号
      /// </summary>
      public int LayerNo { get; set; }

      /// <summary>
      /// 軸番号指定インデックス
      /// </summary>
      public int AxisIndex { get; set; }


      /// <summary>
      /// 軸通り芯配列
      /// </summary>
      public int[] AxisNoArray
      {
         get
         {
            if (m_nAryNoAxis == null)
               m_nAryNoAxis = new int[3];
            return m_nAryNoAxis;
         }
      }

      /// <summary>
      /// 軸番号
      /// </summary>
      public int AxisNo { get; set; }

      #endregion

      /// <summary>
      /// 読み込む
      /// </summary>
      /// <returns></returns>
      protected override bool onRead()
      {
         bool blnRet = true;
         this.LayerNo = readInt();
         // AxisIndex precedes the three-slot array and AxisNo follows it; onWrite keeps the same
         // order.
         this.AxisIndex = readInt();
         this.AxisNoArray[0] = readInt();
         this.AxisNoArray[1] = readInt();
         this.AxisNoArray[2] = readInt();
         this.AxisNo = readInt();
         // Returns true; the reads are not checked.
         return blnRet;
      }



      /// <summary>
      /// 書き込む
      /// </summary>
      /// <returns></returns>
      protected override bool onWrite()
      {
         bool blnRet = true;
         blnRet &= write(this.LayerNo);
         // Each write result is ANDed into blnRet, so one false sticks.
         blnRet &= write(this.AxisIndex);
         blnRet &= write(this.AxisNoArray[0]);
         blnRet &= write(this.AxisNoArray[1]);
         blnRet &= write(this.AxisNoArray[2]);
         blnRet &= write(this.AxisNo);
         // Closes the record line after the sixth value.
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
      // The as cast returns null for a null or foreign model, which gives false.
      bool blnRet = false;

      //ModelをDb031_AspModelMemberSlabにキャスト
      Db031_AspModelMemberSlab target = model as Db031_AspModelMemberSlab;

      //Modelのキャスティングに失敗 → 違うオブジェクトと判断
      if (target == null)
        return blnRet;
   
      //各プロパティを比較
      if (this.LayerNo != target.LayerNo)
         return blnRet;
      if (this.AxisIndex != target.AxisIndex)
         return blnRet;
      // Compares all three axis slots in order.
      if (!this.AxisNoArray.SequenceEqual(target.AxisNoArray))
         return blnRet;
      if (this.AxisNo != target.AxisNo)
         return blnRet;

         
      //すべて同じ → 同一のオブジェクトと判断
      blnRet = true;
      // Reached only when all four checks matched.
      return blnRet;
    }
   }
}
