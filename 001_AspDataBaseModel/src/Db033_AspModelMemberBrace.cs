using System.Xml.Serialization;
using System.Linq;

namespace AspDataBase.Model
{
   /// <summary>
   /// ブレース情報
   /// </summary>
   [System.Serializable]
   [XmlRoot("Brace")]
   public class Db033_AspModelMemberBrace: AspModelAbst
   {
      #region private：
      /// <summary>
      /// 層番号配列  
      /// </summary>
      private int[] m_nAryNoLayer;

      /// <summary>
      /// 軸番号配列
      /// </summary>
      private int[] m_nAryNoAxis;
      #endregion

      #region public：
      /// <summary>
      /// 層番号配列
      /// </summary>
      public int[] LayerNoArray
      {
         get
         {
            // Both arrays hold two values and are filled from the file by index.
            if (m_nAryNoLayer == null)
               m_nAryNoLayer = new int[2];
            return m_nAryNoLayer;
         }
      }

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
      /// 使用目的
      /// </summary>
      public int Type { get; set; }

      /// <summary>
      /// 断面番号
      /// </summary>
      public int SectionNo { get; set; }
      #endregion
      /// <summary>
      /// 読み込む
      /// </summary>
      /// <returns></returns>
      protected override bool onRead()
      {
         // Read order is two layer numbers, AxisNo, two axis numbers, Type, then SectionNo. That
         // makes seven values on one line.
         bool blnRet = true;
         this.LayerNoArray[0] = readInt();
         this.LayerNoArray[1] = readInt();
         this.AxisNo = readInt();
         this.AxisNoArray[0] = readInt();
         this.AxisNoArray[1] = readInt();
         this.Type = readInt();
         this.SectionNo = readInt();
         return blnRet;
      }


      /// <summary>
      /// 書き込む
      /// </summary>
      /// <returns></returns>
      protected override bool onWrite()
      {
         // Written in the same order as onRead, so a round trip keeps every field in its slot.
         bool blnRet = true;
         blnRet &= write(this.LayerNoArray[0]);
         blnRet &= write(this.LayerNoArray[1]);
         blnRet &= write(this.AxisNo);
         blnRet &= write(this.AxisNoArray[0]);
         blnRet &= write(this.AxisNoArray[1]);
         blnRet &= write(this.Type);
         blnRet &= write(this.SectionNo);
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
      // AxisNo is among the compared fields, so records that differ only in AxisNo count as
      // different.
      bool blnRet = false;

      //ModelをDb033_AspModelMemberBraceにキャスト
      Db033_AspModelMemberBrace target = model as Db033_AspModelMemberBrace;

      //Modelのキャスティングに失敗 → 違うオブジェクトと判断
      if (target == null)
        return blnRet;

      //各プロパティを比較
      if (!this.LayerNoArray.SequenceEqual(target.LayerNoArray))
         return blnRet;
      if (this.AxisNo != target.AxisNo)
         return blnRet;
      if (!this.AxisNoArray.SequenceEqual(target.AxisNoArray))
         return blnRet;
      if (this.Type != target.Type)
         return blnRet;
      if (this.SectionNo != target.SectionNo)
         return blnRet;

      //すべて同じ → 同一のオブジェクトと判断
      blnRet = true;
      return blnRet;
    }
   }
}
