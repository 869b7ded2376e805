/*
 * Shows the share-permission page for a fridge. The constructor builds a PermissionViewModel from
 * the page's Navigation, fridge and share, sets it as the binding context, then adds one toolbar
 * item bound to its SaveCommand, showing a share icon for a new share or save text otherwise.
 */
using Foodmanager.ViewModels.Share;
using SolviRo.Foodmanager;
using Foodmanager.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Foodmanager.Views.Share
{	
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PermissionPage : EvleRel.Controls.Pages.CustomContentPage
	{	
		public PermissionPage (FridgeModel fridge, FridgeShareModel share)
		{
			InitializeComponent ();
            PermissionViewModel vm = new PermissionViewModel(Navigation, fridge, share);
            BindingContext = vm;
            // IsNewShare is read once here, so the toolbar item's look does not change later.
            InitToolbarItems(vm.IsNewShare);
        }

        private void InitToolbarItems(bool isNewShare)
        {
            ToolbarItem saveToolBarItem;

            if (isNewShare)
            {
                saveToolBarItem = new ToolbarItem
                {
                    IconImageSource = (FileImageSource)Application.Current.Resources["share_icon"]
                };
            }
            else
            {
                saveToolBarItem = new ToolbarItem
                {
                    Text = AppResources.SaveBtnTxt
                };
            }
            // The path resolves against the item's inherited binding context, the view model.
            saveToolBarItem.SetBinding(MenuItem.CommandProperty, "SaveCommand");
            ToolbarItems.Add(saveToolBarItem);
        }
    }
}
