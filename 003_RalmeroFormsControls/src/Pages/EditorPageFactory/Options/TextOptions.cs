/*
 * Adds font and text settings in a dictionary of their own, which editors apply to their text
 * control, error label or unit label.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.Pages.EditorPageFactory.Options
{
    public class TextOptions : BaseOptions
    {
        /// <summary>
        /// Kept apart from the base dictionary because editors apply it to a different view than
        /// the base options.
        /// </summary>
        protected Dictionary<string, object> _textOptions;
        internal Dictionary<string, object> SelectedTextOptions => _textOptions;

        public TextOptions()
        {
            _textOptions = new Dictionary<string, object>();
        }

        #region Text Options
        public FontAttributes FontAttributes
        {
            set => _textOptions.Add(nameof(FontAttributes), value);
        }

        public string FontFamily
        {
            set => _textOptions.Add(nameof(FontFamily), value);
        }

        public double FontSize
        {
            set => _textOptions.Add(nameof(FontSize), value);
        }

        public TextAlignment HorizontalTextAlignment
        {
            set => _textOptions.Add(nameof(HorizontalTextAlignment), value);
        }

        public string Text
        {
            // Sets the starting text of the target control; for a unit label, this is the unit
            // shown beside the entry.
            set => _textOptions.Add(nameof(Text), value);
        }

        public Color TextColor
        {
            set => _textOptions.Add(nameof(TextColor), value);
        }
        #endregion

    }
}
