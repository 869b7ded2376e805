/*
 * Builds the page from its compiled XAML, then binds it to a view model that gets the page's
 * navigation, the given license and webView.
 */
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SolviRo.License;
using EvleRel.ViewModels.License;

namespace EvleRel.Views.License {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewLicensePage {
        public NewLicensePage(LicenseInformationModel license) {
            InitializeComponent();
            // InitializeComponent runs first so that webView is already set when the view model
            // receives it.
            this.BindingContext = new NewLicenseViewModel(this.Navigation, license, webView);
        }
    }
}
