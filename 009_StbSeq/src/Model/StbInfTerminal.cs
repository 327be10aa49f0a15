/*
 * Describes one beam end: its shape kind, joint length and haunch length, with value equality over
 * those three properties. Equals compares them one by one, and GetHashCode and the == and !=
 * operators are built to agree with it. Two separate instances holding the same values therefore
 * compare equal and hash alike.
 */
using System;

namespace StbSeq.Model
{
    /// <summary>
    /// 梁端部形状クラス
    /// </summary>
    public class StbInfTerminal
    {
        #region

        /// <summary>
        /// 形状列挙型
        /// </summary>
        public enum TypeShape
        {
            /// <summary>なし</summary>
            Null    = 0,
            /// <summary>ハンチ</summary>
            Haunch  = 1,
            /// <summary>直線段差</summary>
            Step    = 2,
            /// <summary>内リブハンチ</summary>
            InsideHauch = 3
        }

        #endregion


        #region プロパティ
        /// <summary>端部形状</summary>
        public TypeShape ShapeType { get; set; }

        /// <summary>ジョイント部長さ hj1, hj2</summary>
        public double JointLength { get; set; }

        /// <summary>ハンチ長さ haunch1, haunch2</summary>
        public double HaunchLength { get; set; }
        #endregion


        #region Overrides
        /// <summary>
        /// 等価比較のオーバーライド
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            bool ret = false;

            // A null argument or an object of another type yields false instead of throwing.
            StbInfTerminal self = obj as StbInfTerminal;
            if (self == null)
            {
                return ret;
            }

            if(this.ShapeType != self.ShapeType)
            {
                return ret;
            }

            // Lengths are compared as exact doubles, so 0.3 and 0.30000001 count as different
            // terminals.
            if(this.JointLength != self.JointLength)
            {
                return ret;
            }

            if(this.HaunchLength != self.HaunchLength)
            {
                return ret;
            }

            ret = true;
            return ret;
        }
        #endregion

        #region 署名演算子

            #region Equalsメソッドとの整合
            /// <summary>
            /// ハッシュコードの取得
            /// </summary>
            /// <returns></returns>
            public override int GetHashCode()
            {
                // Each length is truncated to int before the XOR, so equal terminals always hash
                // alike, but lengths under 1 all contribute 0; e.g. Haunch (1), JointLength 2.5 →
                // 2, HaunchLength 0.4 → 0 gives 1 ^ 2 ^ 0 = 3.
                return (int)this.ShapeType ^
                     (int)this.JointLength ^
                     (int)this.HaunchLength;
            }

            /// <summary>
            /// 等価比較論理式演算子の定義
            /// </summary>
            /// <param name="infTerminal1"></param>
            /// <param name="infTerminal2"></param>
            /// <returns></returns>
            public static bool operator ==(StbInfTerminal infTerminal1, StbInfTerminal infTerminal2)
            {
                // Handles the same-instance case and the case where both sides are null.
                if (object.ReferenceEquals(infTerminal1, infTerminal2)) { return true; }
                // The casts to object stop this check from calling the overloaded operator again
                // and recursing.
                if (((object)infTerminal1 == null) || ((object)infTerminal2 == null)) { return false; }

                return infTerminal1.Equals(infTerminal2);
            }

            /// <summary>
            /// 非等価比較論理式演算子の定義
            /// </summary>
            /// <param name="infTerminal1"></param>
            /// <param name="infTerminal2"></param>
            /// <returns></returns>
            public static bool operator !=(StbInfTerminal infTerminal1, StbInfTerminal infTerminal2)
            {
                // Defined through == so the two operators can never disagree.
                return !(infTerminal1 == infTerminal2);
            }


        #endregion
        #endregion
    }
}
