/*
 * Holds one reinforced concrete column section as seven ints: No followed by three two-slot arrays
 * for base lines, opposite lines and start points. onRead and onWrite use that order, with a
 * single writeLf ending the line. No is written as stored, with no isApiRecord sign change.
 * onEquals compares only the three arrays, so No does not affect equality.
 */
using System.Xml.Serialization;
using System.Linq;

namespace AspDataBase.Model
{
   /// <summary>
   /// 断面（鉄筋コンクリート柱）
   /// </summary>
   [System.Serializable]
   [XmlRoot("ColumnSection")]
   public class Db051_AspModelSectionColumnConcrete: AspModelAbst
   {
      #region private：
      //配列によるメソッド用
      private int[] m_nAryBaseLine;
      /// <summary>
      /// Each of the three arrays stays null until its getter first runs, then holds two zeroed
      /// slots.
      /// </summary>
      private int[] m_nAryOppositLine;
      private int[] m_nAryPointStart;
      #endregion
      #region public：    
      /// <summary>
      /// 断面（鉄筋コンクリート柱）番号
      /// </summary>
      public override int No { get; set; }

      /// <summary>
      /// 線材配列
      /// </summary>
      public int[] BaseLineArray
      {
         get
         {
            // Lazy creation means the getter never returns null and always returns the same
            // instance, so index writes in onRead persist.
            if(m_nAryBaseLine == null)
               m_nAryBaseLine = new int[2];
            return m_nAryBaseLine;
         }
      }

      /// <summary>
      /// 反対側線材配列
      /// </summary>
      public int[] OppositLineArray
      {
         get
         {
            if (m_nAryOppositLine == null)
               m_nAryOppositLine = new int[2];
            return m_nAryOppositLine;
         }
      }

      /// <summary>
      /// 開始位置配列
      /// </summary>
      public int[] PointStartArray 
      {
         get
         {
            if (m_nAryPointStart == null)
               m_nAryPointStart = new int[2];
            return m_nAryPointStart;
         }
      }

      #endregion

      /// <summary>
      /// 読み込み
      /// </summary>
      /// <returns></returns>
      protected override bool onRead()
      {
         bool blnRet = true;
         this.No = readInt();
         // Slot 0 then slot 1 for each array, matching onWrite.
         this.BaseLineArray[0] = readInt();
         this.BaseLineArray[1] = readInt();
         this.OppositLineArray[0] = readInt();
         this.OppositLineArray[1] = readInt();
         this.PointStartArray[0] = readInt();
         this.PointStartArray[1] = readInt();
         // Always true.
         return blnRet;
      }

      /// <summary>
      /// 書き込み
      /// </summary>
      /// <returns></returns>
      protected override bool onWrite()
      {
         bool blnRet = true;
         // Written as is, unlike the Db047 and Db049 sections, which negate No for API records.
         blnRet &= write(this.No);
         blnRet &= write(this.BaseLineArray[0]);
         blnRet &= write(this.BaseLineArray[1]);
         blnRet &= write(this.OppositLineArray[0]);
         blnRet &= write(this.OppositLineArray[1]);
         blnRet &= write(this.PointStartArray[0]);
         blnRet &= write(this.PointStartArray[1]);
         // One line per record.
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
      // A null or differently typed model fails the cast and yields false.
      bool blnRet = false;

      //ModelをDb051_AspModelSectionColumnConcreteにキャスト
      Db051_AspModelSectionColumnConcrete target = model as Db051_AspModelSectionColumnConcrete;

      //Modelのキャスティングに失敗 → 違うオブジェクトと判断
      if (target == null)
        return blnRet;

      //各プロパティを比較

      if (!this.BaseLineArray.SequenceEqual(target.BaseLineArray))
        return blnRet;
      if (!this.OppositLineArray.SequenceEqual(target.OppositLineArray))
        return blnRet;
      if (!this.PointStartArray.SequenceEqual(target.PointStartArray))
        return blnRet;

      //すべて同じ → 同一のオブジェクトと判断
      blnRet = true;
      // True when all three arrays match element by element; No is not compared.
      return blnRet;
    }
   }
}
