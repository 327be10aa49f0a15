/*
 * Turns a tree item's depth into a left margin of 19 units per level. For example, level 2 gives
 * Thickness(38, 0, 0, 0). The conversion is one-way.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace DordeVex.Interaction
{
    public class KsCnvTreeListViewIndent : IValueConverter
    {
        private const double c_IndentSize = 19.0;

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed int; null or any other type makes the cast throw.
            return new Thickness((int)value * c_IndentSize, 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A margin cannot be turned back into a level, so binding back through this converter
            // throws.
            throw new NotSupportedException();
        }
    }
}
