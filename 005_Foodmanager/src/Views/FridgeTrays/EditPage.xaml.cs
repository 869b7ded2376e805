/*
 * Shows a fridge tray for editing: the compiled XAML page is bound to a view model that receives
 * the page's navigation, the tray and the canEdit flag.
 */
using Foodmanager.ViewModels.FridgeTrays;
using SolviRo.Foodmanager;
using Foodmanager.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Foodmanager.Views.FridgeTrays
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditPage
    {
        public EditPage(FridgeTrayModel fridgeTray, bool canEdit)
        {
            InitializeComponent();

            BindingContext = new EditViewModel(Navigation, fridgeTray, canEdit);
        }
    }
}
