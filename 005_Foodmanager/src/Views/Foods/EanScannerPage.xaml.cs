/*
 * Hosts a camera barcode scanner for one food item, reading only EAN-13 and EAN-8 codes. The
 * page's navigation, the item and the configured scanner all go to the view model.
 */
using System.Collections.Generic;
using SolviRo.Foodmanager;
using EvleRel.Controls.Pages;
using Foodmanager.ViewModels.Foods;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;

namespace Foodmanager.Views.Foods
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EanScannerPage : CustomContentPage
    {
        public EanScannerPage(FoodItemModel foodItem)
        {
            InitializeComponent();
            // TryHarder and TryInverted spend extra scan time to also read hard or light-on-dark
            // codes.
            Scanner.Options = new ZXing.Mobile.MobileBarcodeScanningOptions{ TryHarder = true, TryInverted = true, UseNativeScanning = true, PossibleFormats = new List<BarcodeFormat> { BarcodeFormat.EAN_13, BarcodeFormat.EAN_8 } };
            BindingContext = new EanScannerViewModel(Navigation, foodItem, Scanner);
        }
    }
}
