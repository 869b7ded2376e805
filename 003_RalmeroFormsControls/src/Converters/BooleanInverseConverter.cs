using System;
using System.Globalization;
using Xamarin.Forms;

namespace Ralmero.Forms.Converters
{
    public class BooleanInverseConverter : IValueConverter
    {
        /// <summary>
        /// Both directions negate, so a two-way binding round-trips. The value must be a boxed
        /// bool.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(bool)value;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(bool)value;
    }
}
