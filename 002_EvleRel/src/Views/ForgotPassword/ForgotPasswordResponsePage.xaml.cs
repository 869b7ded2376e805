/*
 * Code-behind for a page that loads its compiled XAML layout and sets a localized back-button
 * title for pages pushed above it.
 */
using EvleRel.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvleRel.Views.ForgotPassword
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPasswordResponsePage : ContentPage
    {
        public ForgotPasswordResponsePage()
        {
            InitializeComponent();
            // The title is read once, at construction, from the localization indexer under the
            // "BackButtonTitle" key.
            NavigationPage.SetBackButtonTitle(this, LocalizationService.Instance["BackButtonTitle"]);
        }
    }
}
