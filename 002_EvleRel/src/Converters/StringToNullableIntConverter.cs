/*
 * Shows a nullable int as text and parses text back, with null shown as "0" and unparsable text
 * stored as null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using EvleRel.Converters;
using Xamarin.Forms;

namespace EvleRel.Converters
{
    public class StringToNullableIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((int?)value).GetValueOrDefault().ToString();
        }
        
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, empty or non-numeric input fails TryParse; for example "12a" converts back to
            // null.
            if (int.TryParse((string)value, out var level))
                return level;
            
            return null;
        }
    }
}
