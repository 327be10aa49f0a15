/*
 * A converter that negates a boolean in both directions. Null and non-boolean values pass through
 * unchanged.
 */
using System;
using System.Windows.Data;

namespace DordeVex.Interaction
{
    public class KsCnvBoolReverse : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return value;

            if( value.GetType() == typeof(bool) )
                return !(bool)value;
            else if (value.GetType() == typeof(bool?))
            {
                bool? b = (bool?)value;
                if (b != null)
                    b = !b;
                return b;
            }

            // Any other type, a string "True" for instance, comes back as it is and is not parsed.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Negation undoes itself, so ConvertBack reuses Convert.
            return Convert(value, targetType, parameter, culture);
        }
    }
}
