/*
 * Entry settings plus optional validation and unit-label groups.
 */
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.Pages.EditorPageFactory.Options
{
    public class SingleLineEntryOptions : InputOptions
    {
        /// <summary>
        /// When its callback is set, completion reports only text that the callback accepts.
        /// </summary>
        public ValidationOptions ValidationOptions { internal get; set; }
        public UnitOptions UnitOptions { internal get; set; }
        #region Entry Options
        public bool IsPassword
        {
            // Stored with the input options and applied to the Entry by name.
            set => _editorOptions.Add(nameof(IsPassword), value);
        }

        public string Placeholder
        {
            set => _editorOptions.Add(nameof(Placeholder), value);
        }

        public Color PlaceholderColor
        {
            set => _editorOptions.Add(nameof(PlaceholderColor), value);
        }
        #endregion
    }
}
