/*
 * Holds one girder-offset record of six ints: a layer number, an axis number, a two-slot
 * cross-axis array, a top position and a top slope. onRead and onWrite handle them in the same
 * order, and the write ends with writeLf. onEquals compares all six. All values are plain ints
 * with no range check, so whatever is assigned is written unchanged.
 */
using System.Xml.Serialization;
using System.Linq;

namespace AspDataBase.Model
{
   /// <summary>
   /// 梁材オフセット
   /// </summary>
   [System.Serializable]
   [XmlRoot("Girder")]
   public class Db027_AspModelMemberGirderOffset: AspModelAbst
   {
      #region private：
      private int m_nLayer;
      private int m_nAxis;
      /// <summary>
      /// Null until AxisCrossArray is first read; after that, a two-slot zeroed array that is
      /// reused.
      /// </summary>
      private int[] m_nAryAxisCross;
      private int m_nPosTop;
      private int m_nSlopeTop;
      #endregion
      #region public：

      /// <summary>
      /// 成層番号
      /// </summary>
      public int LayerNo
      {
         get
         {
            return m_nLayer;
         }
         set
         {
            m_nLayer = value;
         }
      }


      /// <summary>
      /// 軸番号
      /// </summary>
      public int AxisNo
      {
         get
         {
            return m_nAxis;
         }
         set
         {
            m_nAxis = value;
         }
      }


      /// <summary>
      /// 軸通り芯配列
      /// </summary>
      public int[] AxisCrossArray
      {
         get
         {
            // The property has no setter, so the array reference never changes once created;
            // callers write through indices.
            if (m_nAryAxisCross == null)
               m_nAryAxisCross = new int[2];
            return m_nAryAxisCross;
         }
      }


      /// <summary>
      /// 材軸上端までの距離
      /// </summary>
      public int TopPosition
      {
         get
         {
            return m_nPosTop;
         }
         set
         {
            m_nPosTop = value;
         }


      }


      /// <summary>
      /// 上端勾配
      /// </summary>
      public int TopSlope
      {
         get
         {
            return m_nSlopeTop;
         }
         set
         {
            m_nSlopeTop = value;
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
         this.LayerNo = readInt();
         this.AxisNo = readInt();
         // The two cross-axis values sit between AxisNo and TopPosition in the stream.
         this.AxisCrossArray[0] = readInt();
         this.AxisCrossArray[1] = readInt();
         this.TopPosition = readInt();
         this.TopSlope = readInt();
         // Returns true regardless of the values read.
         return blnRet;
      }


      /// <summary>
      /// 書き込む
      /// </summary>
      /// <returns></returns>
      protected override bool onWrite()
      {
         bool blnRet = true;
         // Any false from write turns the result false, but later writes still run.
         blnRet &= write(this.LayerNo);
         blnRet &= write(this.AxisNo);
         blnRet &= write(this.AxisCrossArray[0]);
         blnRet &= write(this.AxisCrossArray[1]);
         blnRet &= write(this.TopPosition);
         blnRet &= write(this.TopSlope);
         // Each record is one line: writeLf comes after the sixth value.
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
      // blnRet starts false, so every early exit reports a mismatch; the as cast gives null for a
      // null model or another type.
      bool blnRet = false;

      //ModelをDb027_AspModelMemberGirderOffsetにキャスト
      Db027_AspModelMemberGirderOffset target = model as Db027_AspModelMemberGirderOffset;

      //Modelのキャスティングに失敗 → 違うオブジェクトと判断
      if (target == null)
        return blnRet;

      //各プロパティを比較
      if (this.LayerNo != target.LayerNo)
        return blnRet;
      if (this.AxisNo != target.AxisNo)
        return blnRet;
      // Uses the same element-wise SequenceEqual test as the other arrays, written with == false.
      if (this.AxisCrossArray.SequenceEqual(target.AxisCrossArray) == false)
        return blnRet;
      if (this.TopPosition != target.TopPosition)
        return blnRet;
      if (this.TopSlope != target.TopSlope)
        return blnRet;

      //すべて同じ → 同一のオブジェクトと判断
      blnRet = true;
      // All six fields matched.
      return blnRet;
    }
   }
   
   
     
     
}
