/*
 * Loads a food edit page's XAML layout, then binds an EditViewModel given the page navigation, an
 * optional food item and the CodeView control.
 */
using SolviRo.Foodmanager;
using EvleRel.Controls.Pages;
using Ralmero.Forms.Controls.CodeView;
using Foodmanager.ViewModels.Foods;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Foodmanager.Views.Foods
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditPage : CustomContentPage
    {
        public EditPage(FoodItemModel foodItem = null)
        {
            // Must run first, because it assigns CodeView, which the next two lines use.
            InitializeComponent();
            BindingContext = new EditViewModel(Navigation, foodItem, CodeView);
            CodeView.Keyboard = Keyboard.Numeric;
        }
    }
}
