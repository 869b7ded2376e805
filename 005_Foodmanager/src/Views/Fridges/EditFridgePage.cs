/*
 * Builds the fridge edit page, drops a table section for a new fridge, and binds an EditViewModel
 * built from the page's navigation, the fridge and the new flag.
 */
using Foodmanager.ViewModels.Fridges;

using SolviRo.Foodmanager;

using Ralmero.Forms.Controls.Table;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Acr.UserDialogs;

using EvleRel.Controls.Pages;

namespace Foodmanager.Views.Fridges
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditFridgePage : CustomContentPage
	{
        public EditFridgePage ( FridgeModel fridge, bool isNew )
        {
            InitializeComponent ();

            if ( isNew )
            {
                // Removing section 1 moves the former section 2 to index 1, so both branches
                // target the same section.
                TableView.TargetSectionIndex = 1;
                TableView.Root.RemoveAt ( 1 );
            }
            else
            {
                TableView.TargetSectionIndex = 2;
            }

            BindingContext = new EditViewModel ( Navigation, fridge, isNew );
        }
	}
}
