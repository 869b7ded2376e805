/*
 * Sets up the tray picker: its view model gets navigation, the tray configuration and
 * FridgeTraySection, and a Done toolbar button runs SaveCommand.
 */
using Foodmanager.Localization;
using Foodmanager.ViewModels.Foods;
using Xamarin.Forms;

namespace Foodmanager.Views.Foods
{
    public partial class FridgeTrayPickerPage
	{
		public FridgeTrayPickerPage(FridgeTrayPickerViewModel.FridgeTrayConfig fridgeTrayConfig)
		{
			InitializeComponent();

			this.BindingContext = new FridgeTrayPickerViewModel(this.Navigation, fridgeTrayConfig, FridgeTraySection);

			var saveItem = new ToolbarItem { Text = AppResources.Done };
			// The path resolves against the page's BindingContext once the item joins
			// ToolbarItems.
			saveItem.SetBinding(ToolbarItem.CommandProperty, new Binding("SaveCommand"));
			this.ToolbarItems.Add(saveItem);
        }
	}
}
