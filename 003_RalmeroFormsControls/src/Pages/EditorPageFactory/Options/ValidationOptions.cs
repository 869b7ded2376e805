/*
 * Collects label-style settings for an editor page. Each setter stores its value in the inherited
 * _options collection under the property's name, for code elsewhere to read. The setters are
 * write-only, and the validation callback can be read only from inside this assembly.
 */
using System;
using Ralmero.Forms.Helpers;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.Pages.EditorPageFactory.Options
{
    public class ValidationOptions : TextOptions
    {
        /// <summary>
        /// Callers assign a predicate over the entered text, but only code in this assembly can
        /// read it back.
        /// </summary>
        public System.Func<string, bool> ValidationCallback { internal get; set; }

        public FormattedString FormattedText
        {
            set { _options.Add("FormattedText", value); }
        }

        public LineBreakMode LineBreakMode
        {
            set { _options.Add("LineBreakMode", value); }
        }

        public TextAlignment VerticalTextAlignment
        {
            set { _options.Add("VerticalTextAlignment", value); }
        }

        public TextAlignment XAlign
        {
            set { _options.Add("XAlign", value); }
        }

        public TextAlignment YAlign
        {
            set { _options.Add("YAlign", value); }
        }
    }
}
