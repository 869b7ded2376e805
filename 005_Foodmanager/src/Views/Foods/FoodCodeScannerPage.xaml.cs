/*
 * Hosts a camera scanner that reads only QR codes. The page's navigation, the scanner and the
 * createMode flag go to the view model.
 */
using System.Collections.Generic;
using EvleRel.Controls.Pages;
using Foodmanager.ViewModels.Foods;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;

namespace Foodmanager.Views.Foods
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FoodCodeScannerPage : CustomContentPage
    {
        public FoodCodeScannerPage(bool createMode)
        {
            InitializeComponent();
            // Options are set before the view model is built, so it receives a scanner already
            // limited to QR codes.
            Scanner.Options = new ZXing.Mobile.MobileBarcodeScanningOptions{ TryHarder = true, TryInverted = true, UseNativeScanning = true, PossibleFormats = new List<BarcodeFormat> { BarcodeFormat.QR_CODE} };
            BindingContext = new FoodCodeScannerViewModel(Navigation, Scanner, createMode);
        }
    }
}
