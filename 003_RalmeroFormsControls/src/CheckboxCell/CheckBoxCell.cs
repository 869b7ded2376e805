using Ralmero.Forms.Controls.Table;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.CheckboxCell
{
    /// <summary>
    /// A text row with a check image: SelectedImage while IsSelected, else DeselectedImage. A tap toggles IsSelected
    /// when CanChangeStateAutomatically, then runs Command.
    /// </summary>
    public class CheckBoxCell : CommandCell
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text), typeof(string), typeof(CheckBoxCell));

        /// <summary>
        /// Two-way by default, so a tap's toggle reaches a bound view model. IsSelected and both
        /// images redraw the check image when they change.
        /// </summary>
        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(
            nameof(IsSelected), typeof(bool), typeof(CheckBoxCell), false, BindingMode.TwoWay, propertyChanged: OnImageChanged);

        public static readonly BindableProperty SelectedImageProperty = BindableProperty.Create(
            nameof(SelectedImage), typeof(string), typeof(CheckBoxCell), propertyChanged: OnImageChanged);

        public static readonly BindableProperty DeselectedImageProperty = BindableProperty.Create(
            nameof(DeselectedImage), typeof(string), typeof(CheckBoxCell), propertyChanged: OnImageChanged);

        private readonly Image _image;

        public CheckBoxCell()
        {
            var label = new Xamarin.Forms.Label();
            label.SetBinding(Xamarin.Forms.Label.TextProperty, new Binding(nameof(Text), source: this));
            // Created before View is built, so derived constructors, which run after this one, can
            // add their views to it.
            TextLayout = new StackLayout { Spacing = 0, HorizontalOptions = LayoutOptions.FillAndExpand, Children = { label } };
            // The image has no source until IsSelected or one of the images changes from its
            // default, because only a change runs OnImageChanged.
            _image = new Image { WidthRequest = 24, HeightRequest = 24, VerticalOptions = LayoutOptions.Center };
            View = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(15, 10),
                Children = { TextLayout, _image }
            };
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public string SelectedImage
        {
            get => (string)GetValue(SelectedImageProperty);
            set => SetValue(SelectedImageProperty, value);
        }

        public string DeselectedImage
        {
            get => (string)GetValue(DeselectedImageProperty);
            set => SetValue(DeselectedImageProperty, value);
        }

        /// <summary>
        /// A plain property, not bindable. When false, a tap only runs Command, leaving IsSelected
        /// to the command or a binding.
        /// </summary>
        public bool CanChangeStateAutomatically { get; set; } = true;

        /// <summary>
        /// The column beside the image; derived cells add their views below the text.
        /// </summary>
        protected StackLayout TextLayout { get; }

        protected override void OnTapped()
        {
            // The toggle happens before base.OnTapped, so Command already sees the new IsSelected.
            if (CanChangeStateAutomatically)
            {
                IsSelected = !IsSelected;
            }
            base.OnTapped();
        }

        private static void OnImageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var cell = (CheckBoxCell)bindable;
            cell._image.Source = cell.IsSelected ? cell.SelectedImage : cell.DeselectedImage;
        }
    }
}
