/*
 * Holds one slab record of ten ints: a layer number, four axis numbers, an axis count, a section
 * number, a down level, a direction and a usage number. onRead and onWrite walk these in one fixed
 * order with a single writeLf at the end, and onEquals compares them. AxisCount is stored beside
 * the four-slot array, but nothing here ties the two together: all four slots are read and written
 * whatever the count.
 */
using System.Linq;

namespace AspDataBase.Model
{
   /// <summary>
   /// 部材（スラブ）
   /// </summary>
   public class Db030_AspModelMemberSlab: AspModelAbst
   {
      #region private：
      /// <summary>
      /// Allocated with four slots on first access to AxisNoArray, so indices 0 to 3 are always
      /// valid.
      /// </summary>
      private int[] m_aryNoAxis;
      #endregion
      #region public：
      /// <summary>
      /// 成層番号
      /// </summary>
      public int LayerNo { get; set; }

      /// <summary>
      /// 軸番号配列
      /// </summary>
      public int[] AxisNoArray
      {
         get
         {
            // Lazy allocation keeps the array non-null without a constructor. The returned
            // reference is the stored one, so index writes persist.
            if (m_aryNoAxis == null)
               m_aryNoAxis = new int[4];
            return m_aryNoAxis;
         }
      }

      /// <summary>
      /// 軸数
      /// </summary>
      public int AxisCount { get; set; }

      /// <summary>
      /// 断面番号
      /// </summary>
      public int SectionNo { get; set; }

      /// <summary>
      /// 下がり
      /// </summary>
      public int DownLevel { get; set; }

      /// <summary>
      /// 壁の向き
      /// </summary>
      public int Direction { get; set; }

      /// <summary>
      /// 使用目的
      /// </summary>
      public int UsageNo { get; set; }
      #endregion

      /// <summary>
      /// 読み込む
      /// </summary>
      /// <returns></returns>
      protected override bool onRead()
      {
         bool blnRet = true;
         this.LayerNo = readInt();
         // The four axis values follow LayerNo directly; AxisCount comes after them, not before.
         this.AxisNoArray[0] = readInt();
         this.AxisNoArray[1] = readInt();
         this.AxisNoArray[2] = readInt();
         this.AxisNoArray[3] = readInt();
         this.AxisCount = readInt();
         this.SectionNo = readInt();
         this.DownLevel = readInt();
         this.Direction = readInt();
         this.UsageNo = readInt();
         // blnRet is untouched, so onRead reports true.
         return blnRet;
      }

      /// <summary>
      /// 書き込む
      /// </summary>
      /// <returns></returns>
      protected override bool onWrite()
      {
         bool blnRet = true;
         // Write order matches onRead field for field; changing one side alone would shift later
         // values into the wrong properties.
         blnRet &= write(this.LayerNo);
         blnRet &= write(this.AxisNoArray[0]);
         blnRet &= write(this.AxisNoArray[1]);
         blnRet &= write(this.AxisNoArray[2]);
         blnRet &= write(this.AxisNoArray[3]);
         blnRet &= write(this.AxisCount);
         blnRet &= write(this.SectionNo);
         blnRet &= write(this.DownLevel);
         blnRet &= write(this.Direction);
         blnRet &= write(this.UsageNo);
         // Ends the record line after UsageNo.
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
      // A null model or a different type fails the cast and returns false.
      bool blnRet = false;

      //ModelをDb030_AspModelMemberSlabにキャスト
      Db030_AspModelMemberSlab target = model as Db030_AspModelMemberSlab;

      //Modelのキャスティングに失敗 → 違うオブジェクトと判断
      if (target == null)
        return blnRet;

     //各プロパティを比較
      if (this.LayerNo != target.LayerNo)
         return blnRet;
      // Compares all four axis slots element by element in order.
      if (!this.AxisNoArray.SequenceEqual(target.AxisNoArray))
         return blnRet;
      if (this.AxisCount != target.AxisCount)
         return blnRet;
      if (this.SectionNo != target.SectionNo)
         return blnRet;
      if (this.DownLevel != target.DownLevel)
         return blnRet;
      if (this.Direction != target.Direction)
         return blnRet;
      if (this.UsageNo != target.UsageNo)
         return blnRet;
      if (this.SectionNo != target.SectionNo)
         return blnRet;

      //すべて同じ → 同一のオブジェクトと判断
      blnRet = true;
      // True once every listed field matches.
      return blnRet;

    }
   }
}
