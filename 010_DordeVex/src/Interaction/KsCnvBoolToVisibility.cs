/*
 * Converts a bool binding value to Visible or Collapsed for one-way bindings; the converter
 * parameter "Reverse" inverts the mapping.
 */
using System;
using System.Windows;
using System.Windows.Data;

using DordeVex.Framework;

namespace DordeVex.Interaction
{
    /// <summary>bool 値を、Visibility.Visible/Visibility.Collapse に変換するコンバーターです。</summary>
    public class KsCnvBoolToVisibility : IValueConverter
    {
        #region [IValueConverter メンバ]
        /// <summary>xaml からバインドされた値を変換して返します。</summary>
        /// <param name="value">ソースの値。</param>
        /// <param name="targetType">ターゲットのタイプ。</param>
        /// <param name="parameter">コンバーターに対するパラメータ。</param>
        /// <param name="culture">言語別のカルチャ情報。</param>
        /// <returns>変換後のターゲット値。</returns>
        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            Visibility visibility = Visibility.Visible;
            // A null source gives Collapsed whether or not Reverse is set.
            if (value == null)
            {
                visibility = Visibility.Collapsed;
            }
            else
            {
                // Any non-null value that is not a bool throws InvalidCastException here.
                bool bHhVisible = (bool)value;
                string strNot = parameter as string;
                // Only the exact, case-sensitive string "Reverse" inverts the mapping; any other
                // parameter gives the normal one. Example: true with "Reverse" gives Collapsed,
                // and false with "Reverse" gives Visible.
                if (strNot != null && strNot == "Reverse")
                {
                    if (bHhVisible)
                    {
                        visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    if (!bHhVisible)
                    {
                        visibility = Visibility.Collapsed;
                    }
                }
            }
            return visibility;
        }

        /// <summary>バインディングを通して更新されたターゲット値をソースの値に変換し直します。</summary>
        /// <param name="value">ターゲットの値。</param>
        /// <param name="targetType">ソースのタイプ。</param>
        /// <param name="parameter">コンバーターに対するパラメータ。</param>
        /// <param name="culture">言語別のカルチャ情報。</param>
        /// <returns>変換後の値。</returns>
        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // Converting back is not supported, so a TwoWay or OneWayToSource binding that tries
            // to update its source throws here.
            throw new ApplicationException("KsCnvBoolToVisibility.ConvertBack: 想定外");
        }
        #endregion
    }
}
