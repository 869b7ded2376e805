using EvleRel.Controls.Pages;
using Xamarin.Forms;

namespace Foodmanager.Views.Share
{
    public partial class ConfirmPage : CustomContentPage
    {
        public ConfirmPage(string shareToken)
        {
            this.InitializeComponent();
            BindingContext = new Foodmanager.ViewModels.Share.ConfirmViewModel(this.Navigation, shareToken, ProfileImage);
        }
    }
}
