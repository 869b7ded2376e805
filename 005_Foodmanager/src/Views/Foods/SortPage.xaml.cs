/*
 * Builds a page for choosing a sort order. It creates a SortViewModel from the page's navigation
 * and the given SortConfig, and adds a save toolbar button bound to SaveCommand. For each entry in
 * FieldContainer and DirectionContainer it adds a radio-style cell to a table section.
 */
using Acr.UserDialogs;
using EvleRel.Controls.Pages;
using Ralmero.Forms.Controls.CheckboxCell;
using Ralmero.Forms.Controls.Table;
using Foodmanager.Localization;
using Foodmanager.ViewModels;
using Foodmanager.ViewModels.Foods;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Foodmanager.Views.Foods
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SortPage : CustomContentPage
	{
		public SortPage(SortViewModel.SortConfig sortConfig)
		{
			InitializeComponent();
			this.BindingContext = new SortViewModel(this.Navigation, sortConfig);

			var saveItem = new ToolbarItem { Text = AppResources.SaveBtnTxt };
			// The path is resolved against the page's BindingContext, so the view model must be
			// set before this point.
			saveItem.SetBinding(MenuItem.CommandProperty, new Binding("SaveCommand"));
			this.ToolbarItems.Add(saveItem);

			foreach (var element in ((SortViewModel)this.BindingContext).FieldContainer)
			{
				// With automatic state changes off, a tap does not flip the cell by itself; the
				// shown state follows the element's State.
				var cell = new CheckBoxCell { SelectedImage = "radio_selected.png", DeselectedImage = "radio_unselected.png", CanChangeStateAutomatically =false };
				// Label, State and ItemSelectedCommand resolve against this element, not against
				// the view model.
				cell.BindingContext = element;
				cell.SetBinding(CheckBoxCell.TextProperty, new Binding("Label"));
				cell.SetBinding(CheckBoxCell.IsSelectedProperty, new Binding("State", BindingMode.TwoWay));
				cell.SetBinding(CommandCell.CommandProperty, new Binding("ItemSelectedCommand"));				
				SortBySection.Add(cell);
			}

			foreach(var element in ((SortViewModel)this.BindingContext).DirectionContainer)
			{
				// Direction cells are set up the same way as the field cells above.
				var cell = new CheckBoxCell { SelectedImage = "radio_selected.png", DeselectedImage = "radio_unselected.png", CanChangeStateAutomatically = false };
				cell.BindingContext = element;
				cell.SetBinding(CheckBoxCell.TextProperty, new Binding("Label"));
				cell.SetBinding(CheckBoxCell.IsSelectedProperty, new Binding("State", BindingMode.TwoWay));
				cell.SetBinding(CommandCell.CommandProperty, new Binding("ItemSelectedCommand"));
				SortDirSection.Add(cell);
			}
		}
	}
}
