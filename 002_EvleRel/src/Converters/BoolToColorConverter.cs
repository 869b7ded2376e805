/*
 * Binding converter between a bool and a color, using colors from a BoolToColorParameter, or green
 * and red when none is given.
 */
using System;
using System.Globalization;
using EvleRel.Converters;
using Xamarin.Forms;

namespace EvleRel.Converters
{
    public class BoolToColorParameter
    {
        public Color TruthyColor { get; set; }
        public Color FalsyColor { get; set; }
    }
    
    public class BoolToColorConverter : IValueConverter
    {
        static readonly Color TruthyColor = Color.Green;
        static readonly Color FalsyColor = Color.Red;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var colors = parameter as BoolToColorParameter;
            
            // The ?? chains bind tighter than ?:, so a missing or wrong-typed parameter falls back
            // to the static colors, and a null value throws on the cast.
            return ((bool)value) ? colors?.TruthyColor ?? TruthyColor : colors?.FalsyColor ?? FalsyColor;
        }
        
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var colors = parameter as BoolToColorParameter;
            
            // Any color other than the truthy one converts back to false, not only the falsy
            // color.
            return ((Color)value) == (colors?.TruthyColor ?? TruthyColor);
        }
    }
}
