/*
 * Builds the detail page for one food item by binding a view model made from the page's navigation
 * and that item, then adding two toolbar buttons whose commands come from the view model.
 */
using SolviRo.Foodmanager;
using EvleRel.Controls.Pages;
using Foodmanager.Localization;
using Foodmanager.ViewModels.Foods;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Foodmanager.Views.Foods;

public partial class DetailPage : CustomContentPage
{
    #region cTor
    public DetailPage(FoodItemModel foodItem)
    {
        #region Components
        InitializeComponent();
        #endregion

        #region Context
        // This must run before the toolbar code, which reads its commands back from
        // BindingContext.
        this.BindingContext = new DetailViewModel(base.Navigation, foodItem);
        #endregion

        #region Toolbar
        this.ToolbarItems.Add(new ToolbarItem
        {
            Text = AppResources.SharePageTitle,
            IconImageSource = new FileImageSource() { File = "ic_share_white" },
            Command = (this.BindingContext as DetailViewModel).ShareItemCommand
        });

        // Unlike the share icon, this icon comes from app-wide resources and is cast to
        // FileImageSource.
        this.ToolbarItems.Add(new ToolbarItem
        {
            Text = AppResources.TakeFoodItem,
            IconImageSource = (FileImageSource)Application.Current.Resources["FoodRemovalIcon"],
            Command = (this.BindingContext as DetailViewModel).DeleteItemCommand
        });
        #endregion
    }
    #endregion
}
