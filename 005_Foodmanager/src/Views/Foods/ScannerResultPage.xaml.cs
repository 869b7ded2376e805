/*
 * Displays a ZXing scan result by loading the XAML layout, then binding it to a view model built
 * from this page's Navigation and the result.
 */
using Foodmanager.ViewModels.Foods;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;

namespace Foodmanager.Views.Foods
{
    public partial class ScannerResultPage : EvleRel.Controls.Pages.CustomContentPage
    {
        public ScannerResultPage(Result result)
        {
            InitializeComponent();

            BindingContext = new ScannerResultViewModel(Navigation, result);
        }
    }
}
