using System;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.Pages.EditorPageFactory
{
    /// <summary>
    /// An editor shown by EditorPage: Init gives it the handler that receives the entered value, and its options.
    /// </summary>
    public abstract class BaseEditorView : ContentView
    {
        protected abstract Delegate ResultHandler { get; set; }

        public abstract void Init(Delegate resultHandler, Options.BaseOptions options = null);

        /// <summary>
        /// An option value for a property of the given type: as it is when it already fits, else converted.
        /// </summary>
        protected static object ToPropertyType(object value, Type propertyType)
        {
            return propertyType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, propertyType);
        }
    }
}
