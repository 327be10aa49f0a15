/*
 * Holds one composite column section as thirteen ints: No, LayerNo, AssemblyNo, two steel numbers,
 * three part numbers and five level values. onRead fills them in that order. onWrite emits the
 * same order but splits it over two lines, breaking after the part numbers, and negates No when
 * isApiRecord is true. onEquals compares the three arrays and the two count fields but not No, so
 * two sections that differ only in number compare equal.
 */
using System.Linq;

namespace AspDataBase.Model
{
   /// <summary>
   /// 断面（合成柱）
   /// </summary>
   public class Db049_AspModelSectionColumn: AspModelAbst
   {
      #region private：
      //鋼材断面配列によるメソッド用
      private int[] m_nAryNoSteel;

      //鉄筋配列用
      private int[] m_nAryNoPart;

      //レベル位置用
      private int[] m_nAryLevel;
      #endregion
      #region public：
      /// <summary>
      /// 断面（合成柱）番号
      /// </summary>
      public override int No { get; set; }

      /// <summary>
      /// 成層数
      /// </summary>
      public int LayerNo { get; set; }

      /// <summary>
      /// 構成要素数
      /// </summary>
      public int AssemblyNo { get; set; }

      /// <summary>
      /// 鋼材断面番号配列
      /// </summary>    
      public int[] SteelNoArray
      {
         get
         {
            // The array fields are allocated lazily: two slots for steel, three for parts and five
            // for levels, each kept for later calls.
            if(m_nAryNoSteel == null)
               m_nAryNoSteel = new int[2];
            return m_nAryNoSteel;
         }
          
      }


      /// <summary>
      /// 丸鋼筋番号配列
      /// </summary>
      public int[] PartNoArray
      {
         get
         {
            if (m_nAryNoPart == null)
               m_nAryNoPart = new int[3];
            return m_nAryNoPart;
         }
         
      }


      /// <summary>
      /// 混凝土上層筋レベル位置配列
      /// </summary>
      public int[] LevelArray
      {
         get
         {
            if (m_nAryLevel == null)
               m_nAryLevel = new int[5];
            return m_nAryLevel;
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
         // No is stored exactly as read, so a negated value written for an API record stays
         // negative.
         this.No = readInt();
         this.LayerNo = readInt();
         this.AssemblyNo = readInt();
         this.SteelNoArray[0] = readInt();
         this.SteelNoArray[1] = readInt();
         this.PartNoArray[0] = readInt();
         this.PartNoArray[1] = readInt();
         this.PartNoArray[2] = readInt();
         // The five levels follow the part numbers directly in the read order; onWrite places them
         // on a second line.
         this.LevelArray[0] = readInt();
         this.LevelArray[1] = readInt();
         this.LevelArray[2] = readInt();
         this.LevelArray[3] = readInt();
         this.LevelArray[4] = readInt();
         // Returns true without checking the reads.
         return blnRet;
      }

      /// <summary>
      /// 書き出し
      /// </summary>
      /// <returns></returns>
      protected override bool onWrite()
      {     
         bool blnRet = true;
         // isApiRecord flips the sign: No 7 becomes -7 in the output.
         blnRet &= write(this.isApiRecord ? -this.No : this.No);
         blnRet &= write(this.LayerNo);
         blnRet &= write(this.AssemblyNo);
         blnRet &= write(this.SteelNoArray[0]);
         blnRet &= write(this.SteelNoArray[1]);
         blnRet &= write(this.PartNoArray[0]);
         blnRet &= write(this.PartNoArray[1]);
         blnRet &= write(this.PartNoArray[2]);
         // Ends the first line after the eighth value, so the record spans two lines.
         writeLf();
         blnRet &= write(this.LevelArray[0]);
         blnRet &= write(this.LevelArray[1]);
         blnRet &= write(this.LevelArray[2]);
         blnRet &= write(this.LevelArray[3]);
         blnRet &= write(this.LevelArray[4]);
         // Closes the second line, which holds the five level values.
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
      //ModelをDb049_AspModelSectionColumnにキャスト
      Db049_AspModelSectionColumn target = model as Db049_AspModelSectionColumn;
      //Modelのキャスティングに失敗 → 違うオブジェクトと判断
      if (target == null)
        return blnRet;

      //各プロパティを比較
      if (this.AssemblyNo != target.AssemblyNo)
        return blnRet;
      if (this.LayerNo != target.LayerNo)
        return blnRet;
      // Each array is compared element by element in order.
      if (!this.LevelArray.SequenceEqual(target.LevelArray))
        return blnRet;
      if (!this.PartNoArray.SequenceEqual(target.PartNoArray))
        return blnRet;
      if (!this.SteelNoArray.SequenceEqual(target.SteelNoArray))
        return blnRet;
      //すべて同じ → 同一のオブジェクトと判断
      blnRet = true;
      // True once AssemblyNo, LayerNo and all three arrays match; No is not checked.
      return blnRet;
    }
   }
}
