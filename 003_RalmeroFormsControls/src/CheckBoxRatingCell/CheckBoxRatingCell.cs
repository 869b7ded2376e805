using Xamarin.Forms;

namespace Ralmero.Forms.Controls.CheckBoxRatingCell
{
    /// <summary>
    /// A CheckBoxCell that shows a secondary text and a rating of MaxRating icons below its text.
    /// </summary>
    public class CheckBoxRatingCell : CheckboxCell.CheckBoxCell
    {
        public static readonly BindableProperty SecondaryTextProperty = BindableProperty.Create(
            nameof(SecondaryText), typeof(string), typeof(CheckBoxRatingCell));

        public static readonly BindableProperty RatingProperty = BindableProperty.Create(
            nameof(Rating), typeof(int), typeof(CheckBoxRatingCell));

        private readonly RatingControl.RatingControl _ratingControl;

        /// <summary>
        /// Adds the secondary text and then the rating under the base cell's text, in that order.
        /// </summary>
        public CheckBoxRatingCell()
        {
            var secondaryLabel = new Xamarin.Forms.Label { FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Xamarin.Forms.Label)) };
            secondaryLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Binding(nameof(SecondaryText), source: this));
            // Shows the rating only; a tap anywhere on the row is the cell's.
            _ratingControl = new RatingControl.RatingControl { IsEnabled = false, IconHeightRequest = 16, IconWidthRequest = 16 };
            // The binding path must match the name Rating is registered under; the same holds for
            // SecondaryText above.
            _ratingControl.SetBinding(RatingControl.RatingControl.RatingProperty, new Binding(nameof(Rating), source: this));
            TextLayout.Children.Add(secondaryLabel);
            TextLayout.Children.Add(_ratingControl);
        }

        public string SecondaryText
        {
            get => (string)GetValue(SecondaryTextProperty);
            set => SetValue(SecondaryTextProperty, value);
        }

        public int Rating
        {
            get => (int)GetValue(RatingProperty);
            set => SetValue(RatingProperty, value);
        }

        /// <summary>
        /// Not a bindable property. It forwards to the rating control, so it can be set but not
        /// bound; the two image sources below work the same way.
        /// </summary>
        public int MaxRating
        {
            get => _ratingControl.MaxRating;
            set => _ratingControl.MaxRating = value;
        }

        public ImageSource ActiveSource
        {
            get => _ratingControl.ActiveSource;
            set => _ratingControl.ActiveSource = value;
        }

        public ImageSource InactiveSource
        {
            get => _ratingControl.InactiveSource;
            set => _ratingControl.InactiveSource = value;
        }
    }
}
