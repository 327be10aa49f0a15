/*
 * A one-way value converter that formats the bound value with a composite format item built from
 * the string converter parameter. Any value it cannot format passes through unchanged, and
 * ConvertBack returns the target value as it is.
 */
using System;
using System.Windows.Data;

namespace DordeVex.Interaction
{
    /// <summary>
    /// 指定された書式に変換するコンバータークラスです。
    /// </summary>
    public class KsCnvFormat : IValueConverter
    {

        #region PublicMethod

        /// <summary>
        /// ソースとターゲットを変換します。
        /// </summary>
        /// <param name="value">ソース</param>
        /// <param name="targetType">変換先の型</param>
        /// <param name="parameter">コンバーターパラメーター</param>
        /// <param name="culture">カルチャー</param>
        /// <returns>ターゲット</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (null == value) return value;
            if (null == parameter) return value;
            // Only a parameter whose runtime type is exactly string is used; any other parameter
            // returns the value unformatted.
            if (typeof( string ) != parameter.GetType()) return value;
            string strFormat = (string)parameter;

            // The parameter is the inside of a format item: "0:N2" becomes "{0:N2}" and turns
            // 1234.5 into "1,234.50" under the current culture when that culture is en-US. Any
            // index other than 0 has no matching argument, so string.Format throws
            // FormatException.
            string strRet = string.Format("{" + strFormat + "}", value);

            return strRet;
        }

        /// <summary>
        /// ターゲットとソースを変換します。
        /// </summary>
        /// <param name="value">ターゲット</param>
        /// <param name="targetType">変換元の型</param>
        /// <param name="parameter">コンバーターパラメーター</param>
        /// <param name="culture">カルチャー</param>
        /// <returns>ソース</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The target value is returned without parsing the formatted text back.
            return value;
        }

        #endregion

    }
}
