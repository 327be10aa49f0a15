/*
 * Holds one concrete-filled steel tube column section as fifteen ints: No, LayerNo, ConcreteNo,
 * three axial bar numbers, two hoop numbers, AssemblyNo, two steel numbers, DamperNo and three
 * more axial bar numbers. onRead stores them in that order. onWrite emits them in the same order
 * on one line, except that No is written negated when the inherited isApiRecord is true. onEquals
 * compares every field, including No. LayerNo is a public field rather than a property, so it is
 * set and read directly.
 */
using System.Xml.Serialization;
using System.Linq;

namespace AspDataBase.Model
{
   /// <summary>
   /// 断面（充填鋼管コンクリート柱）
   /// </summary>
   [System.Serializable]
   [XmlRoot("ColumnSection")]
   public class Db047_AspModelSectionColumn : AspModelAbst
   {
      #region private：
      /// <summary>
      /// Public even though it sits in the private region; it is read, written and compared like
      /// the properties.
      /// </summary>
      public int LayerNo;// 成層数

      /// <summary>
      /// Both axial bar arrays get three slots and the steel array gets two, each created on first
      /// getter access.
      /// </summary>
      private int[] m_aryNoBarAxial;
      private int[] m_aryNoSteel;
      private int[] m_aryNoBarAxial2;
      #endregion
      #region public：
      /// <summary>
      /// 断面（充填鋼管コンクリート柱）番号
      /// </summary>
      public override int No { get; set; }

      /// <summary>
      /// コンクリート強度
      /// </summary>
      public int ConcreteNo { get; set; }

      /// <summary>
      /// 主筋径配列
      /// </summary>
      public int[] AxialBarNoArray
      {
         get
         {
            // Because of lazy creation, AxialBarNoArray never returns null and keeps returning the
            // same array.
            if (m_aryNoBarAxial == null)
               m_aryNoBarAxial = new int[3];
            return m_aryNoBarAxial;
         }
      }

      /// <summary>
      /// フープ筋径
      /// </summary>
      public int HoopBarNo { get; set; }

      /// <summary>
      /// 帯筋径
      /// </summary>
      public int DiaHoopNo { get; set; }

      /// <summary>
      /// 構成要素数
      /// </summary>
      public int AssemblyNo { get; set; }

      /// <summary>
      /// 鉄骨情報配列
      /// </summary>
      public int[] SteelNoArray
      {
         get
         {
            if (m_aryNoSteel == null)
               m_aryNoSteel = new int[2];
            return m_aryNoSteel;
         }
      }

      /// <summary>
      /// ダンパー番号
      /// </summary>
      public int DamperNo { get; set; }

      /// <summary>
      /// 主筋径配列２
      /// </summary>
      public int[] AxialBarNoArray2
      {
         get
         {
            if (m_aryNoBarAxial2 == null)
               m_aryNoBarAxial2 = new int[3];
            return m_aryNoBarAxial2;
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
         // The value is stored as read, with no sign change, so a record written with isApiRecord
         // set reads back with a negative No.
         this.No = readInt();
         this.LayerNo = readInt();
         this.ConcreteNo = readInt();
         this.AxialBarNoArray[0] = readInt();
         this.AxialBarNoArray[1] = readInt();
         this.AxialBarNoArray[2] = readInt();
         this.HoopBarNo = readInt();
         this.DiaHoopNo = readInt();
         this.AssemblyNo = readInt();
         // The steel numbers come after AssemblyNo and before DamperNo in the stream.
         this.SteelNoArray[0] = readInt();
         this.SteelNoArray[1] = readInt();
         this.DamperNo = readInt();
         // The second axial bar array closes the record, so it must also be written last.
         this.AxialBarNoArray2[0] = readInt();
         this.AxialBarNoArray2[1] = readInt();
         this.AxialBarNoArray2[2] = readInt();
         // Always true; read results are not inspected.
         return blnRet;
      }

      /// <summary>
      /// 書き込む
      /// </summary>
      protected override bool onWrite()
      {
         bool blnRet = true;
         // When isApiRecord is true the number is sign-flipped: No 12 is written as -12, otherwise
         // as 12.
         blnRet &= write(this.isApiRecord ? -this.No : this.No);
         blnRet &= write(this.LayerNo);
         blnRet &= write(this.ConcreteNo);
         blnRet &= write(this.AxialBarNoArray[0]);
         blnRet &= write(this.AxialBarNoArray[1]);
         blnRet &= write(this.AxialBarNoArray[2]);
         blnRet &= write(this.HoopBarNo);
         blnRet &= write(this.DiaHoopNo);
         blnRet &= write(this.AssemblyNo);
         blnRet &= write(this.SteelNoArray[0]);
         blnRet &= write(this.SteelNoArray[1]);
         blnRet &= write(this.DamperNo);
         blnRet &= write(this.AxialBarNoArray2[0]);
         blnRet &= write(this.AxialBarNoArray2[1]);
         blnRet &= write(this.AxialBarNoArray2[2]);
         // A single writeLf after all fifteen values keeps the section on one line.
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
      // A null or non-Db047 model fails the as cast and returns false.
      bool blnRet = false;

      //ModelをDb047_AspModelSectionColumnにキャスト
      Db047_AspModelSectionColumn target = model as Db047_AspModelSectionColumn;
      //Modelのキャスティングに失敗 → 違うオブジェクトと判断
      if (target == null)
        return blnRet;

      //各プロパティを比較
      //断面（充填鋼管コンクリート柱）番号
      if (this.No != target.No)
        return blnRet;
      if (this.LayerNo != target.LayerNo)
        return blnRet;
      if (this.AssemblyNo != target.AssemblyNo)
        return blnRet;
      // The arrays are compared element by element in order with SequenceEqual. The scalar checks
      // run in a different order than onRead, which does not affect the result.
      if (!this.AxialBarNoArray.SequenceEqual(target.AxialBarNoArray))
        return blnRet;
      if (this.ConcreteNo != target.ConcreteNo)
        return blnRet;
      if (this.DiaHoopNo != target.DiaHoopNo)
        return blnRet;
      if (this.HoopBarNo != target.HoopBarNo)
        return blnRet;
      if (!this.SteelNoArray.SequenceEqual(target.SteelNoArray))
        return blnRet;
      if (this.DamperNo != target.DamperNo)
        return blnRet;
      if (!this.AxialBarNoArray2.SequenceEqual(target.AxialBarNoArray2))
        return blnRet;
      //すべて同じ → 同一のオブジェクトと判断
      blnRet = true;
      // All ten checks passed.
      return blnRet;
    }
   }
}
