/*
 * Returns every value unchanged in both directions, so it can sit in a binding without changing
 * what flows through it.
 */
using System;
using System.Windows.Data;

namespace DordeVex.Interaction
{
    public class KsCnvDebug : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
