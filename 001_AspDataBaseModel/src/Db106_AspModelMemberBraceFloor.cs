/*
 * Holds one floor brace record of eleven ints: four axis numbers, an axis count, a section number,
 * a usage number and four diagonal layout values. onRead and onWrite process them in that order,
 * with writeLf ending the line, and onEquals compares all of them. None of the three methods
 * touches the LayerNo property, so it is neither stored in the record nor considered in equality.
 */
using System.Xml.Serialization;
using System.Linq;

namespace AspDataBase.Model
{
   /// <summary>
   /// ブレース情報
   /// </summary>
   [System.Serializable]
   [XmlRoot("Brace")]
   public class Db106_AspModelMemberBraceFloor: AspModelAbst
   {
      #region private：
      /// <summary>
      /// Both arrays are allocated with four slots on first getter access.
      /// </summary>
      private int[] m_nAryNoAxis;
      private int[] m_nAryLayoutDiagonal;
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
            // Lazy creation means the getter never returns null and returns the same array each
            // time, so onRead can fill it by index.
            if (m_nAryNoAxis == null)
               m_nAryNoAxis = new int[4];
            return m_nAryNoAxis;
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
      /// 使用目的
      /// </summary>
      public int Usage { get; set; }

      /// <summary>
      /// ブレース配置
      /// </summary>
      public int[] DiagonalLayoutArray
      {
         get
         {
            if (m_nAryLayoutDiagonal == null)
               m_nAryLayoutDiagonal = new int[4];
            return m_nAryLayoutDiagonal;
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
         // The record starts with the four axis numbers; LayerNo is not read.
         this.AxisNoArray[0] = readInt();
         this.AxisNoArray[1] = readInt();
         this.AxisNoArray[2] = readInt();
         this.AxisNoArray[3] = readInt();
         this.AxisCount = readInt();
         this.SectionNo = readInt();
         this.Usage = readInt();
         // The layout values come last, after Usage, matching onWrite.
         this.DiagonalLayoutArray[0] = readInt();
         this.DiagonalLayoutArray[1] = readInt();
         this.DiagonalLayoutArray[2] = readInt();
         this.DiagonalLayoutArray[3] = readInt();
         // Always true.
         return blnRet;
      }

      /// <summary>
      /// 書き込む
      /// </summary>
      /// <returns></returns>
      protected override bool onWrite()
      {
         bool blnRet = true;
         // The same eleven values in the same order as onRead; a false from any write makes the
         // result false.
         blnRet &= write(this.AxisNoArray[0]);
         blnRet &= write(this.AxisNoArray[1]);
         blnRet &= write(this.AxisNoArray[2]);
         blnRet &= write(this.AxisNoArray[3]);
         blnRet &= write(this.AxisCount);
         blnRet &= write(this.SectionNo);
         blnRet &= write(this.Usage);
         blnRet &= write(this.DiagonalLayoutArray[0]);
         blnRet &= write(this.DiagonalLayoutArray[1]);
         blnRet &= write(this.DiagonalLayoutArray[2]);
         blnRet &= write(this.DiagonalLayoutArray[3]);
         // Ends the line after the last layout value.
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

      //ModelをDb106_AspModelMemberBraceFloorにキャスト
      Db106_AspModelMemberBraceFloor target = model as Db106_AspModelMemberBraceFloor;

      //Modelのキャスティングに失敗 → 違うオブジェクトと判断
      if (target == null)
        return blnRet;

      //各プロパティを比較

      if (!this.AxisNoArray.SequenceEqual(target.AxisNoArray))
        return blnRet;
      if (this.AxisCount != target.AxisCount)
        return blnRet;
      if (this.SectionNo != target.SectionNo)
        return blnRet;
      if (this.Usage != target.Usage)
        return blnRet;
      // Both four-slot arrays are compared element by element in order.
      if (!this.DiagonalLayoutArray.SequenceEqual(target.DiagonalLayoutArray))
        return blnRet;

      //すべて同じ → 同一のオブジェクトと判断
      blnRet = true;
      // True once all five checks pass; LayerNo is not compared.
      return blnRet;
    }
   }
}
