using System;
using System.Windows.Data;

namespace DordeVex.Interaction
{
    /// <summary>
    /// 列挙値と整数を変換するコンバータークラスです。
    /// </summary>
    public class KsCnvEnumToInt : IValueConverter
    {

        #region PublicMethod

        /// <summary>
        /// ソースとターゲットを変換します。
        /// </summary>
        /// <param name="objValue">ソース</param>
        /// <param name="typeTarget">変換先の型</param>
        /// <param name="objParameter">コンバーターパラメータ</param>
        /// <param name="culture">カルチャー</param>
        /// <returns>ターゲット</returns>
        public object Convert(object objValue, Type typeTarget, object objParameter, System.Globalization.CultureInfo culture)
        {
            // Works only when the value is a boxed enum with an int underlying type, or an int;
            // other types throw on unboxing.
            return (int)objValue;
        }

        /// <summary>
        /// ターゲットとソースを変換します。
        /// </summary>
        /// <param name="objValue">ターゲット</param>
        /// <param name="typeTarget">変換元の型</param>
        /// <param name="objParameter">コンバーターパラメータ</param>
        /// <param name="culture">カルチャー</param>
        /// <returns>ソース</returns>
        public object ConvertBack(object objValue, Type typeTarget, object objParameter, System.Globalization.CultureInfo culture)
        {
            object objExt = null;

            // 列挙リストを取得
            Array array = Enum.GetValues(typeTarget);
            // The target type must be an enum type; otherwise GetValues throws before this check
            // is reached.
            if (null == array) return objExt;
            // 変換する番号
            int nIndex = (int)objValue;

            // 列挙リスト分ループ
            foreach (var obj in array)
            {
                // 番号が等しい場合
                if ((int)obj == nIndex)
                {
                    // 値を返却
                    objExt = obj;
                    // The first member with the number wins, so for aliases the earliest in the
                    // GetValues order is returned; an unknown number gives null.
                    break;
                }
            }

            return objExt;
        }

        #endregion

    }
}
