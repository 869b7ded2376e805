/*
 * Builds a page for cloning a food item by binding a CloneViewModel made from the page's
 * navigation and the item, then adding a toolbar button that runs that model's save command.
 */
using Foodmanager.Localization;
using Foodmanager.ViewModels.Foods;
using SolviRo.Foodmanager;
using EvleRel.Controls.Pages;
using Xamarin.Forms;

namespace Foodmanager.Views.Foods
{
    public partial class ClonePage : CustomContentPage
    {
        public ClonePage(FoodItemModel foodItem)
        {
            InitializeComponent();

            BindingContext = new CloneViewModel(Navigation, foodItem);

            // This must come after BindingContext is set, or the cast yields null and reading
            // SaveCommand throws.
            ToolbarItems.Add(new ToolbarItem
            {
                Text = AppResources.CloneFoodItem,
                IconImageSource = (FileImageSource)Application.Current.Resources["SuccessTick"],
                Command = (BindingContext as CloneViewModel).SaveCommand
            });
        }
    }
}
