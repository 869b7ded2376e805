/*
 * Builds a compiled XAML page and binds it to an image view model created with the page's
 * navigation and an optional food item.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SolviRo.Foodmanager;

namespace Foodmanager.Views.Foods
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImagePage : EvleRel.Controls.Pages.CustomContentPage
    {
        public ImagePage(FoodItemModel foodItem = null)
        {
            InitializeComponent();

            // A null food item from the default parameter is passed to the view model unchanged.
            this.BindingContext = new ViewModels.Foods.ImageViewModel(this.Navigation, foodItem);
        }
    }
}
