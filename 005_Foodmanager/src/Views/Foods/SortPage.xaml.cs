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
		/// <summary>
		/// Builds one radio-style cell per entry of FieldContainer and DirectionContainer; the
		/// cells are created once here, so entries added to either container after construction get
		/// no cell.
		/// </summary>
		public SortPage(SortViewModel.SortConfig sortConfig)
		{
			InitializeComponent();
			// The binding context must be set before the loops below, which cast it back to
			// SortViewModel.
			this.BindingContext = new SortViewModel(this.Navigation, sortConfig);

			var ok = new ToolbarItem { Text = AppResources.SaveBtnTxt };
			ok.SetBinding(MenuItem.CommandProperty, new Binding("SaveCommand"));
			this.ToolbarItems.Add(ok);

			foreach (var element in ((SortViewModel)this.BindingContext).FieldContainer)
			{
				// CanChangeStateAutomatically is false so a tap does not toggle the cell itself;
				// selection changes only through ItemSelectedCommand and the TwoWay State binding,
				// which keeps each section to a single choice.
				var actionBtn = new CheckBoxCell { SelectedImage = "radio_selected.png", DeselectedImage = "radio_unselected.png", CanChangeStateAutomatically =false };
				actionBtn.BindingContext = element;
				actionBtn.SetBinding(CheckBoxCell.TextProperty, new Binding("Label"));
				actionBtn.SetBinding(CheckBoxCell.IsSelectedProperty, new Binding("State", BindingMode.TwoWay));
				actionBtn.SetBinding(CommandCell.CommandProperty, new Binding("ItemSelectedCommand"));				
				SortBySection.Add(actionBtn);
			}

			foreach(var element in ((SortViewModel)this.BindingContext).DirectionContainer)
			{
				var actionBtn = new CheckBoxCell { SelectedImage = "radio_selected.png", DeselectedImage = "radio_unselected.png", CanChangeStateAutomatically = false };
				actionBtn.BindingContext = element;
				actionBtn.SetBinding(CheckBoxCell.TextProperty, new Binding("Label"));
				actionBtn.SetBinding(CheckBoxCell.IsSelectedProperty, new Binding("State", BindingMode.TwoWay));
				actionBtn.SetBinding(CommandCell.CommandProperty, new Binding("ItemSelectedCommand"));
				SortDirSection.Add(actionBtn);
			}
		}
	}
}
