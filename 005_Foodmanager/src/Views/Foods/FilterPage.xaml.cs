/*
 * Shows a filter editor built from a FilterConfig. The view model gets the page's navigation and
 * the named FridgeFilterSection element, and a Save toolbar button is added in code.
 */
using EvleRel.Controls.Pages;
using Foodmanager.Localization;
using Foodmanager.ViewModels.Foods;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Foodmanager.Views.Foods
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FilterPage : CustomContentPage
    {
        public FilterPage(FilterViewModel.FilterConfig filterConfig)
        {
            InitializeComponent();
            BindingContext = new FilterViewModel(Navigation, filterConfig, FridgeFilterSection);
            
            var saveBtn = new ToolbarItem()
            {
                Text =  AppResources.SaveBtnTxt
            };
            // Once the item is added to ToolbarItems it inherits the page's BindingContext, so
            // "SaveCommand" is looked up on the FilterViewModel set above.
            saveBtn.SetBinding(MenuItem.CommandProperty, new Binding("SaveCommand"));
            ToolbarItems.Add(saveBtn);
        }
    }
}
