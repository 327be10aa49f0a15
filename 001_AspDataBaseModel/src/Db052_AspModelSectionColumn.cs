/*
 * Holds one rectangular-column bar arrangement as nineteen ints: No, Type, four bar counts,
 * MaterialNo, four near-bar flags, four covers and four spacing keys. onRead reads them in that
 * order. onWrite writes the same order over two lines, breaking after the flags, and writes No as
 * stored. onEquals compares every value except No. MaterialNo is a public field while the other
 * values are properties, and the four arrays are each created lazily with four slots.
 */
using System.Xml.Serialization;
using System.Linq;

namespace AspDataBase.Model
{
   /// <summary>
   /// 配筋諸元（矩形柱）
   /// </summary>
   [System.Serializable]
   [XmlRoot("ColumnSection")]
   public class Db052_AspModelSectionColumn: AspModelAbst
   {
      #region private：
      /// <summary>
      /// Backing field for Type; the property adds no checks.
      /// </summary>
      private int m_nType;
      private int[] m_nAryCountBar;
      /// <summary>
      /// A public field in the private region. It is read, written and compared like the
      /// properties, between the bar counts and the flags.
      /// </summary>
      public int MaterialNo;// 節約（材料表）
      private int[] m_nAryExistRebarNear;
      private int[] m_nAryCover;
      private int[] m_nAryPosRebar;
      #endregion
      #region public：
      /// <summary>
      /// 配筋諸元（矩形柱）番号
      /// </summary>
      public override int No { get; set; }

      /// <summary>
      /// タイプ（矩形柱の鉄筋配置タイプ）
      /// </summary>
      public int Type
      {
         get
         {
            return m_nType;
         }

         set
         {
            m_nType = value;
         }
      }

      /// <summary>
      /// 主筋数配列
      /// </summary>
      public int[] BarCountArray
      {
         get
         {
            // Four slots, allocated on first access and reused; the same pattern backs the flag,
            // cover and spacing arrays.
            if (m_nAryCountBar == null)
               m_nAryCountBar = new int[4];
            return m_nAryCountBar;
         }
      }


      /// <summary>
      /// 主筋近接有無フラグ配列
      /// </summary>
      public int[] ExistRebarNearArray
      {
         get
         {
            if (m_nAryExistRebarNear == null)
               m_nAryExistRebarNear = new int[4];
            return m_nAryExistRebarNear;
         }
      }

      /// <summary>
      /// 主筋かぶり配列
      /// </summary>
      public int[] CoverArray
      {
         get
         {
            if (m_nAryCover == null)
               m_nAryCover = new int[4];
            return m_nAryCover;
         }
      }


      /// <summary>
      /// 主筋間隔キー配列
      /// </summary>
      public int[] PosRebarArray
      {
         get
         {
            if (m_nAryPosRebar == null)
               m_nAryPosRebar = new int[4];
            return m_nAryPosRebar;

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
         // Read order is No, Type, counts, MaterialNo, flags, covers, then spacing keys, as
         // written by onWrite.
         this.No = readInt();
         this.Type = readInt();
         this.BarCountArray[0] = readInt();
         this.BarCountArray[1] = readInt();
         this.BarCountArray[2] = readInt();
         this.BarCountArray[3] = readInt();
         // MaterialNo sits between the bar counts and the near-bar flags; moving it on one side
         // only would shift the twelve later values.
         this.MaterialNo = readInt();
         this.ExistRebarNearArray[0] = readInt();
         this.ExistRebarNearArray[1] = readInt();
         this.ExistRebarNearArray[2] = readInt();
         this.ExistRebarNearArray[3] = readInt();
         this.CoverArray[0] = readInt();
         this.CoverArray[1] = readInt();
         this.CoverArray[2] = readInt();
         this.CoverArray[3] = readInt();
         this.PosRebarArray[0] = readInt();
         this.PosRebarArray[1] = readInt();
         this.PosRebarArray[2] = readInt();
         this.PosRebarArray[3] = readInt();
         // Returns true without inspecting the reads.
         return blnRet;
      }

      /// <summary>
      /// 書き出し
      /// </summary>
      /// <returns></returns>
      protected override bool onWrite()
      {
         // Each write is ANDed into blnRet, so one false makes the result false while later writes
         // still happen.
         bool blnRet = true;
         blnRet &= write(this.No);
         blnRet &= write(this.Type);
         blnRet &= write(this.BarCountArray[0]);
         blnRet &= write(this.BarCountArray[1]);
         blnRet &= write(this.BarCountArray[2]);
         blnRet &= write(this.BarCountArray[3]);
         blnRet &= write(this.MaterialNo);
         blnRet &= write(this.ExistRebarNearArray[0]);
         blnRet &= write(this.ExistRebarNearArray[1]);
         blnRet &= write(this.ExistRebarNearArray[2]);
         blnRet &= write(this.ExistRebarNearArray[3]);
         // The first line ends after eleven values, from No through the four flags.
         writeLf();
         blnRet &= write(this.CoverArray[0]);
         blnRet &= write(this.CoverArray[1]);
         blnRet &= write(this.CoverArray[2]);
         blnRet &= write(this.CoverArray[3]);
         blnRet &= write(this.PosRebarArray[0]);
         blnRet &= write(this.PosRebarArray[1]);
         blnRet &= write(this.PosRebarArray[2]);
         blnRet &= write(this.PosRebarArray[3]);
         // The second line holds the four covers and four spacing keys.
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
      // A null or non-Db052 model fails the as cast and returns false.
      bool blnRet = false;

      //ModelをDb052_AspModelSectionColumnにキャスト
      Db052_AspModelSectionColumn target = model as Db052_AspModelSectionColumn;

      //Modelのキャスティングに失敗 → 違うオブジェクトと判断
      if (target == null)
        return blnRet;

      //各プロパティを比較
      if (this.Type != target.Type)
        return blnRet;
      // Arrays are compared element by element in order, so counts {4,4,3,3} and {3,3,4,4} differ.
      if (!this.BarCountArray.SequenceEqual(target.BarCountArray))
        return blnRet;
      if (this.MaterialNo != target.MaterialNo)
        return blnRet;
      if (!this.ExistRebarNearArray.SequenceEqual(target.ExistRebarNearArray))
        return blnRet;
      if (!this.CoverArray.SequenceEqual(target.CoverArray))
        return blnRet;
      if (!this.PosRebarArray.SequenceEqual(target.PosRebarArray))
        return blnRet;

      //すべて同じ → 同一のオブジェクトと判断
      blnRet = true;
      // True when Type, MaterialNo and all four arrays match; No is not compared.
      return blnRet;
    }
   }
}
