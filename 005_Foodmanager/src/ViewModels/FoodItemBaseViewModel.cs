/*
 * Shared base for food-item list view models. Selecting an item pushes its detail page. Sharing an
 * owned item first fetches the user's profile and validates it, then either creates a share link
 * or offers to open the profile page. When that profile page reports back with the
 * CompleteProfileFromDevice message, OnNavigationResult retries the share using the item
 * remembered in _lastSharedFoodItem. Creating a share calls the sharing API, unwraps the returned
 * link and hands it to the platform share service.
 */
using System;
using Acr.UserDialogs;
using IxtaTia.Api;
using Ralmero.Forms.Navigation;
using Foodmanager.Localization;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Foodmanager.ViewModels
{
    public abstract class FoodItemBaseViewModel : EvleRel.ViewModels.BaseViewModel, IPushForResultListener
    {
        private const string CompleteProfileFromDevice = "CompleteProfileFromDevice";

        protected readonly INavigation _navigation;

        /// <summary>
        /// Set by ShareFoodItem before the profile page may be opened, and read when that page
        /// returns; nothing clears it afterwards.
        /// </summary>
        private Foods.FoodItemContainer _lastSharedFoodItem;

        public FoodItemBaseViewModel(INavigation navigation)
        {
            _navigation = navigation;
        }

        public void OnNavigationResult(string message, object result)
        {
            // The share is retried without validating the profile again.
            if (message == CompleteProfileFromDevice)
            {
                CreateShare(_lastSharedFoodItem.Model);
            }
        }

        /// <summary>
        /// As in the fridge flow, a failed profile fetch shows the error alert and shares nothing.
        /// </summary>
        public async void ShareFoodItem(Foods.FoodItemContainer foodItem)
        {
            if (foodItem.Model.IsOwnedByMe)
            {
                _lastSharedFoodItem = foodItem;

                SolviRo.Account.UserDetailsModel userData = null;
                await HandlePossibleExceptionAsync(async () =>
                {
                    // A null response becomes an empty profile, so userData stays null only when
                    // the fetch threw.
                    userData = await GetApi<UserDetailsApi>().UserDetailsGetAsync() ?? new SolviRo.Account.UserDetailsModel { ReceiveNewsletter = false };
                }, ex => UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg));
                if (userData == null)
                {
                    return;
                }

                if (ValidateModel(userData).IsValid)
                {
                    CreateShare(foodItem.Model);
                }
                else
                {
                    var shouldShow = await UserDialogs.Instance.ConfirmAsync(AppResources.CompleteProfileDialogMessage, AppResources.CompleteProfileDialogTitle, AppResources._Yes, AppResources._No);

                    if (shouldShow)
                    {
                        // On iOS the profile page is shown modally inside its own NavigationPage;
                        // elsewhere it is pushed onto the current stack. Both register this object
                        // to receive the result.
                        if (Device.RuntimePlatform == Device.iOS)
                        {
                            await _navigation.PushModalForResultAsync(this, new NavigationPage(new EvleRel.Views.UserProfile.UserProfilePage(userData, true)), CompleteProfileFromDevice);
                        }
                        else
                        {
                            await _navigation.PushForResultAsync(this, new EvleRel.Views.UserProfile.UserProfilePage(userData, true), CompleteProfileFromDevice);
                        }
                    }
                    
                }
            }
            else
            {
                await UserDialogs.Instance.AlertAsync(AppResources.ItsNotYourDevice, AppResources.SharePageTitle, AppResources._Ok);
            }
        }

        public virtual async void SelectFoodItem(Foods.FoodItemContainer foodItem)
        {
            await _navigation.PushAsync(new Views.Foods.DetailPage(foodItem.Model));
        }

        private async void CreateShare(SolviRo.Foodmanager.FoodItemModel foodItem)
        {
            string link = "";

            await HandlePossibleExceptionAsync(async () =>
            {
                UserDialogs.Instance.ShowLoading(AppResources.ProgressDialogLoadingText);

                var result = await GetApi<FoodItemSharingApi>().FoodItemSharingCreateShareAsync(new SolviRo.Dto.CreateFoodItemShareDto { FoodItemId = foodItem.Id });

                link = result;
                // The API result is treated as a JSON-encoded string, so it is deserialized once
                // more to get the plain link.
                link = JsonConvert.DeserializeObject<string>(link);

                UserDialogs.Instance.HideLoading();
            }, ex =>
            {
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg);
            });
            

            // link stays empty when the call failed, so no share sheet opens after the error
            // alert.
            if (!String.IsNullOrEmpty(link))
            {
                DependencyService.Get<EvleRel.Share.IShareActivity>().ShareUrl(foodItem.FoodItemDetails, link).InvokeUserInterface();
            }
        }
    }
}
