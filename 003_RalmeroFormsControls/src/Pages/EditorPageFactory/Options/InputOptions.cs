/*
 * Adds input settings kept in a third dictionary, which entry editors apply to their text control.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.Pages.EditorPageFactory.Options
{
    public class InputOptions : TextOptions
    {
        protected Dictionary<string, object> _editorOptions;
        internal Dictionary<string, object> EditorOptions => _editorOptions;

        public InputOptions()
        {
            _editorOptions = new Dictionary<string, object>();
        }

        #region Input Options

        public Keyboard Keyboard
        {
            set => _editorOptions.Add(nameof(Keyboard), value);
        }

        public EventHandler<TextChangedEventArgs> TextChanged
        {
            // Stored as a delegate; the editors subscribe it to the control's TextChanged event
            // instead of setting a property.
            set => _editorOptions.Add(nameof(TextChanged), value);
        }
        #endregion
    }
}
