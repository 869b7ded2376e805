/*
 * Sets up a share screen for one fridge by binding its XAML to a view model that gets the page's
 * Navigation, the fridge and the instantShare flag.
 */
using Foodmanager.ViewModels.Share;
using SolviRo.Foodmanager;
using EvleRel.Controls.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Foodmanager.Views.Share
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SharePage : CustomContentPage
    {
        public SharePage(FridgeModel fridge, bool instantShare)
        {
            InitializeComponent();
            BindingContext = new ShareViewModel(Navigation, fridge, instantShare);
        }
    }
}
