/*
 * Shows a BaseEditorView under a title as page content and passes each back-button press, with the
 * base page's handled result, to an optional handler.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ralmero.Forms.Controls.Pages.EditorPageFactory
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public class EditorPage : ContentPage
    {
        private EventHandler<BackButtonPressedEventArgs> _backButtonPressed;

        public EditorPage(BaseEditorView view, string title, EventHandler<BackButtonPressedEventArgs> backButtonPressed = null)
        {
            Content = view;
            Title = title;

            _backButtonPressed = backButtonPressed;
        }

        protected override bool OnBackButtonPressed()
        {
            var handled = base.OnBackButtonPressed();
            // The handler receives the base result, but setting Handled on the event args does not
            // change what this method returns.
            _backButtonPressed?.Invoke(this, new BackButtonPressedEventArgs() { Handled = handled });
            return handled;
        }
    }
}
