using SolviRo.Foodmanager;
using Ralmero.Forms.Navigation;
using Foodmanager.Localization;
using Foodmanager.Views.Foods;
using Xamarin.Forms;
using ZXing;
using ZXing.Net.Mobile.Forms;

namespace Foodmanager.ViewModels.Foods
{
    /// <summary>
    /// Scans an EAN barcode, lets the user pick one of the server's products for it and pops with the
    /// edited food item filled from that product.
    /// </summary>
    public class EanScannerViewModel : BaseScannerViewModel, IPushForResultListener
    {
        private const string SelectScanResult = "SelectScanResult";

        private readonly FoodItemModel _foodItem;

        public EanScannerViewModel(INavigation navigation, FoodItemModel foodItem, ZXingScannerView scanner)
            : base(navigation, scanner)
        {
            Title = AppResources.EanScannerPageTitle;
            _foodItem = foodItem;
        }

        protected override async void HandleScanResult(Result result)
        {
            PlayAudioFeedback(true);
            Scanner.IsScanning = false;
            await Navigation.PushModalForResultAsync(this, new NavigationPage(new ScannerResultPage(result)), SelectScanResult);
        }

        public async void OnNavigationResult(string message, object result)
        {
            if (result is FoodItemModel product)
            {
                // The product fills in what it knows; id, image, tray, dates and code of the item stay.
                _foodItem.FoodItemDetails = product.FoodItemDetails;
                _foodItem.Manufacturer = product.Manufacturer;
                _foodItem.EANCode = product.EANCode;
                _foodItem.FoodCategoryId = product.FoodCategoryId;
                _foodItem.WeightInGrams = product.WeightInGrams;
                _foodItem.Servings = product.Servings;
                _foodItem.AdditionalDescription = product.AdditionalDescription;
                await Navigation.PopWithResultAsync(_foodItem);
            }
            else
            {
                // Aborted or nothing found: scan the next code.
                HasResult = false;
                Scanner.IsScanning = true;
            }
        }
    }
}
