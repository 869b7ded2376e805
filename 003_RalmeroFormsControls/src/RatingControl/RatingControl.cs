using System;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.RatingControl
{
    /// <summary>
    /// A row of MaxRating icons, the first Rating of them ActiveSource and the rest InactiveSource. While enabled, a
    /// tap on icon n sets Rating to n.
    /// </summary>
    public class RatingControl : StackLayout
    {
        /// <summary>
        /// Two-way by default, so a tap's new Rating reaches a bound view model.
        /// </summary>
        public static readonly BindableProperty RatingProperty = Create(nameof(Rating), typeof(int), 0, BindingMode.TwoWay);
        public static readonly BindableProperty MaxRatingProperty = Create(nameof(MaxRating), typeof(int), 5);
        public static readonly BindableProperty ActiveSourceProperty = Create(nameof(ActiveSource), typeof(ImageSource), null);
        public static readonly BindableProperty InactiveSourceProperty = Create(nameof(InactiveSource), typeof(ImageSource), null);
        /// <summary>
        /// The icon size requests default to -1, the layout default for no request.
        /// </summary>
        public static readonly BindableProperty IconHeightRequestProperty = Create(nameof(IconHeightRequest), typeof(double), -1d);
        public static readonly BindableProperty IconWidthRequestProperty = Create(nameof(IconWidthRequest), typeof(double), -1d);

        public RatingControl()
        {
            Orientation = StackOrientation.Horizontal;
            // Builds the default five icons at once, because the property callbacks run only on
            // changes.
            UpdateIcons();
        }

        public int Rating
        {
            get => (int)GetValue(RatingProperty);
            set => SetValue(RatingProperty, value);
        }

        public int MaxRating
        {
            get => (int)GetValue(MaxRatingProperty);
            set => SetValue(MaxRatingProperty, value);
        }

        public ImageSource ActiveSource
        {
            get => (ImageSource)GetValue(ActiveSourceProperty);
            set => SetValue(ActiveSourceProperty, value);
        }

        public ImageSource InactiveSource
        {
            get => (ImageSource)GetValue(InactiveSourceProperty);
            set => SetValue(InactiveSourceProperty, value);
        }

        public double IconHeightRequest
        {
            get => (double)GetValue(IconHeightRequestProperty);
            set => SetValue(IconHeightRequestProperty, value);
        }

        public double IconWidthRequest
        {
            get => (double)GetValue(IconWidthRequestProperty);
            set => SetValue(IconWidthRequestProperty, value);
        }

        private static BindableProperty Create(string name, Type type, object defaultValue, BindingMode mode = BindingMode.OneWay)
        {
            // Any change to any of these properties rebuilds every icon, discarding the old ones
            // and their tap handlers.
            return BindableProperty.Create(name, type, typeof(RatingControl), defaultValue, mode,
                propertyChanged: (bindable, oldValue, newValue) => ((RatingControl)bindable).UpdateIcons());
        }

        private void UpdateIcons()
        {
            Children.Clear();
            // Rating is not clamped. With MaxRating 5 and Rating 3, icons 1 to 3 are active and 4
            // and 5 inactive. A Rating of 7 makes all five active; 0 or less makes none active.
            for (var i = 1; i <= MaxRating; i++)
            {
                // A copy, because every closure over the loop variable would otherwise see its
                // final value.
                var rating = i;
                var icon = new Image
                {
                    Source = i <= Rating ? ActiveSource : InactiveSource,
                    HeightRequest = IconHeightRequest,
                    WidthRequest = IconWidthRequest
                };
                icon.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new Command(() =>
                    {
                        // IsEnabled is read at tap time, so enabling or disabling needs no
                        // rebuild.
                        if (IsEnabled)
                        {
                            Rating = rating;
                        }
                    })
                });
                Children.Add(icon);
            }
        }
    }
}
