/*
 * Collects view settings in a name-keyed dictionary that editor views later apply to their
 * controls by reflection. Each write-only property records its value under its own name, so the
 * key matches a property name on the target view. The page colour and the back-button handler are
 * kept apart as plain properties.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.Pages.EditorPageFactory.Options
{
    public class BaseOptions
    {
        /// <summary>
        /// Subclasses write into this dictionary directly; editors read it through Options.
        /// </summary>
        protected Dictionary<string, object> _options;
        internal Dictionary<string, object> Options => _options;

        /// <summary>
        /// Applied to the editor's outer grid. It is readable only inside the assembly and stays
        /// LightGray unless changed.
        /// </summary>
        public Color PageBackgroundColor { internal get; set; } = Color.LightGray;

        public BaseOptions()
        {
            // Shared by all the setters below. Dictionary.Add throws ArgumentException if the same
            // property is set twice on one options object.
            _options = new Dictionary<string, object>();
        }

        #region View Options

        public LayoutOptions HorizontalOptions
        {
            // The setters have no getter, so a value can only be read back through the internal
            // Options dictionary.
            set => _options.Add(nameof(HorizontalOptions), value);
        }

        public LayoutOptions VerticalOptions
        {
            set => _options.Add(nameof(VerticalOptions), value);
        }

        public Thickness Margin
        {
            set => _options.Add(nameof(Margin), value);
        }

        public double AnchorX
        {
            set => _options.Add(nameof(AnchorX), value);
        }

        public double AnchorY
        {
            set => _options.Add(nameof(AnchorY), value);
        }

        public Color BackgroundColor
        {
            set => _options.Add(nameof(BackgroundColor), value);
        }

        public double HeightRequest
        {
            set => _options.Add(nameof(HeightRequest), value);
        }

        public bool IsEnabled
        {
            set => _options.Add(nameof(IsEnabled), value);
        }

        public bool IsVisible
        {
            set => _options.Add(nameof(IsVisible), value);
        }

        public double MinimumHeightRequest
        {
            set => _options.Add(nameof(MinimumHeightRequest), value);
        }

        public double MinimumWidthRequest
        {
            set => _options.Add(nameof(MinimumWidthRequest), value);
        }

        public double Opacity
        {
            set => _options.Add(nameof(Opacity), value);
        }

        public Thickness Padding
        {
            // In ListEditor this key pads the surrounding grid instead of the list itself.
            set => _options.Add(nameof(Padding), value);
        }

        public ResourceDictionary Resources
        {
            set => _options.Add(nameof(Resources), value);
        }

        public double Rotation
        {
            set => _options.Add(nameof(Rotation), value);
        }

        public double RotationX
        {
            set => _options.Add(nameof(RotationX), value);
        }

        public double RotationY
        {
            set => _options.Add(nameof(RotationY), value);
        }

        public double Scale
        {
            set => _options.Add(nameof(Scale), value);
        }

        public Style Style
        {
            set => _options.Add(nameof(Style), value);
        }

        public IList<string> StyleClass
        {
            set => _options.Add(nameof(StyleClass), value);
        }


        public double TranslationX
        {
            set => _options.Add(nameof(TranslationX), value);
        }

        public double TranslationY
        {
            set => _options.Add(nameof(TranslationY), value);
        }

        public double WidthRequest
        {
            set => _options.Add(nameof(WidthRequest), value);
        }
        #endregion

        /// <summary>
        /// The factory passes this to the EditorPage instead of applying it to a view.
        /// </summary>
        public System.EventHandler<BackButtonPressedEventArgs> BackButtonPressed { internal get; set; }
    }
}
