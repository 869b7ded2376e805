/*
 * Builds the confirmation page from its compiled XAML and binds it to a ConfirmViewModel, which is
 * given this page's navigation service.
 */
using EvleRel.Localization;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EvleRel.Controls.Pages;
using Foodmanager.ViewModels;
using Foodmanager.ViewModels.Account;

namespace Foodmanager.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class ConfirmPage : CustomContentPage
    {
        #region CONSTRUCTOR

        public ConfirmPage() 
        {
            // Creates the XAML-declared controls before the binding context is assigned.
            InitializeComponent();

            BindingContext = new ConfirmViewModel(Navigation);
        }

        #endregion
    }
}
