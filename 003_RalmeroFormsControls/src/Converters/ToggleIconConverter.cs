using System;
using System.Globalization;
using Xamarin.Forms;

namespace Ralmero.Forms.Converters
{
    /// <summary>
    /// The expand icon of a tree section: "less" while it is expanded, "more" while it is collapsed.
    /// </summary>
    public class ToggleIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ImageSource.FromFile((bool)value ? "ic_expand_less.png" : "ic_expand_more.png");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
