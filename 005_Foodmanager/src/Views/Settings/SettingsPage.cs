/*
 * Creates the settings screen from its XAML layout and binds it to a settings view model given
 * this page's navigation.
 */
using EvleRel.Controls.Pages;
using Foodmanager.ViewModels.Settings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Foodmanager.Views.Settings
{
    public partial class SettingsPage : CustomContentPage
    {
        public SettingsPage()
        {
            InitializeComponent();
            BindingContext = new SettingsViewModel(Navigation);
        }
    }
}
