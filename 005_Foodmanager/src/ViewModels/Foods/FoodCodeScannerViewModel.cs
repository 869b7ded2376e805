/*
 * Turns a ZXing scan into a QrCodeScanModel by reading the QR text as JSON, then picks one of four
 * outcomes based on create mode and the model's content. Old-style codes, with a CategoryId but no
 * FoodCode, pop the model in create mode or go through the Router with the category id otherwise.
 * Valid codes pop the model in create mode or look up the food item and open its detail page in
 * place of the scanner. Success paths stop scanning, while failure paths set IsScanning back on
 * and HasResult off so the next scan is handled.
 */
using System;
using System.Collections.Generic;
using IxtaTia.Api;
using SolviRo.Foodmanager;
using Ralmero.Forms.Navigation;
using Foodmanager.Localization;
using Foodmanager.ViewModels.Settings;
using Foodmanager.Views.Foods;
using Newtonsoft.Json;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace Foodmanager.ViewModels.Foods
{
    public class FoodCodeScannerViewModel : BaseScannerViewModel
    {
        private readonly bool _createMode;
        /// <summary>
        /// Static, so the old-code hint is shown only once for all scanner instances in the
        /// process.
        /// </summary>
        private static bool _oldFoodCodeHintDisplayed = false;

        public FoodCodeScannerViewModel(INavigation navigation, ZXingScannerView scanner, bool createMode)
            : base(navigation, scanner)
        {
            Title = AppResources.FoodCodeScannerPageTitle;
            _createMode = createMode;
        }

        protected override async void HandleScanResult(ZXing.Result result)
        {
            QrCodeScanModel model;
            // Any non-QR format is rejected with negative audio feedback and no dialog, and
            // scanning resumes.
            if (result.BarcodeFormat != ZXing.BarcodeFormat.QR_CODE)
            {
                PlayAudioFeedback(false);
                Scanner.IsScanning = true;
                HasResult = false;
                return;
            }
            try
            {
                // Combined Approach (old/new food/code)
                model = JsonConvert.DeserializeObject<QrCodeScanModel>(result.Text);
            }
            catch (Exception)
            {
                // Text that is not valid JSON becomes null and falls through to the final branch
                // with its alert.
                model = null;
            }
            // Tested before IsValid, so an old-style code in create mode takes this path whatever
            // IsValid returns.
            if (_createMode && model != null && model.CategoryId != 0 && string.IsNullOrEmpty(model.FoodCode))
            {
                PlayAudioFeedback(true);
                Scanner.IsScanning = false;
                if (!_oldFoodCodeHintDisplayed)
                {
                    await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(new Acr.UserDialogs.AlertConfig()
                    {
                        Message = AppResources.OldQrCodeMsg,
                        Title = AppResources.Hint
                    });
                    _oldFoodCodeHintDisplayed = true;
                }
                // The caller gets back a model whose FoodCode is empty.
                await Navigation.PopWithResultAsync(model);
            }
            else if (model != null && model.IsValid)
            {
                PlayAudioFeedback(true);
                Scanner.IsScanning = false;
                HandlePossibleException(async () =>
                {
                    if (_createMode)
                    {
                        // Celebrate: We got a Valid Code -> Send it to the View
                        await Navigation.PopWithResultAsync(model);
                    }
                    else
                    {
                        var foodItem = await GetApi<FoodItemApi>().FoodItemGetItemByScanResultAsync(model);
                        await Navigation.PushAsync(new DetailPage(foodItem));
                        // Removes the page just below the new detail page, which is the scanner.
                        // For example, [Home, Scanner] becomes [Home, Scanner, Detail], and index
                        // Count-2 = 1 removes Scanner, so Back returns to Home.
                        Navigation.RemovePage(Navigation.NavigationStack[Navigation.NavigationStack.Count - 2]);
                    }
                }, async ex =>
                {
                    // Runs when the lookup fails; it reports the scanned FoodCode and resets state
                    // so the user can scan again.
                    await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(string.Format(AppResources.NoFoodFoundMsg, model.FoodCode),
                        AppResources.NoFoodFoundTitle, null);
                    Scanner.IsScanning = true;
                    HasResult = false;
                });
            }
            else if (!_createMode && model != null && model.CategoryId != 0 && string.IsNullOrEmpty(model.FoodCode))
            {
                // Reached only when IsValid is false. The hint is shown once, then the category id
                // is passed to the Router's "/" route.
                PlayAudioFeedback(true);
                if (!_oldFoodCodeHintDisplayed)
                {
                    await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(AppResources.OldQrCodeMsg, AppResources.Hint);
                    _oldFoodCodeHintDisplayed = true;
                }
                Scanner.IsScanning = false;
                var router = DependencyService.Get<Router>();
                var parameters = new Dictionary<string, string>() { { "categoryId", model.CategoryId.ToString() } };
                await router.HandleUriAsync("/", Navigation, parameters);
            }
            else
            {
                // Covers unparseable text and any model that matches none of the cases above.
                PlayAudioFeedback(false);
                await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(AppResources.NoGalnotoQrCodeMsg, AppResources.Hint);
                Scanner.IsScanning = true;
                HasResult = false;
            }
        }
    }
}
