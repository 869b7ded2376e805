/*
 * Shared base for fridge view models that open the share page. AddShare, which accepts owned
 * fridges only, and ShowShareOverview both remember the fridge, then fetch and validate the user's
 * profile. After that they either push the share page or offer the profile page. Results come back
 * through OnNavigationResult: a completed profile opens the share page in non-instant mode, and
 * returning from the share page calls the subclass's LoadData to refresh.
 */
using System;
using Acr.UserDialogs;
using Ralmero.Forms.Navigation;
using Foodmanager.Localization;
using Foodmanager.Views.Share;
using Xamarin.Forms;

namespace Foodmanager.ViewModels
{
    public abstract class FridgeBaseViewModel : EvleRel.ViewModels.BaseViewModel, IPushForResultListener
    {
        private const string CompleteProfile = "CompleteProfile";
        private const string ShowShare = "ShowShare";

        protected readonly INavigation _navigation;

        /// <summary>
        /// Written by AddShare and ShowShareOverview and read by ShowSharePage, including when the
        /// page is opened later from a navigation result.
        /// </summary>
        private Settings.FridgeContainer _lastSharedFridge;

        /// <summary>
        /// Called after the share page returns so the subclass can reload its data.
        /// </summary>
        protected abstract void LoadData();

        public FridgeBaseViewModel(INavigation navigation)
        {
            _navigation = navigation;
        }

        public void OnNavigationResult(string message, object result)
        {
            switch (message)
            {
                case CompleteProfile:
                    // instantShare is not remembered, so after completing the profile the share
                    // page opens with false, even for a flow started by AddShare.
                    ShowSharePage(false);
                    break;
                case ShowShare:
                    LoadData();
                    break;
            }
        }

        public async void AddShare(Settings.FridgeContainer fridgeItem)
        {
            if (fridgeItem.Model.IsOwnedByMe)
            {
                _lastSharedFridge = fridgeItem;
                ShowSharePageWithValidation(true);
            }
            else
            {
                await UserDialogs.Instance.AlertAsync(AppResources.ItsNotYourDevice, AppResources.SharePageTitle, AppResources._Ok);
            }
        }

        public void ShowShareOverview(Settings.FridgeContainer fridgeItem)
        {
            _lastSharedFridge = fridgeItem;
            ShowSharePageWithValidation(false);
        }

        private void ShowSharePageWithValidation(bool instantShare)
        {
            // The async work runs through HandlePossibleException, whose error handler shows the
            // generic alert.
            HandlePossibleException(async () =>
            {
                // A null response becomes an empty profile, which then goes through validation.
                var userData = await GetApi<IxtaTia.Api.UserDetailsApi>().UserDetailsGetAsync() ?? new SolviRo.Account.UserDetailsModel { ReceiveNewsletter = false };

                if (ValidateModel(userData).IsValid)
                {
                    ShowSharePage(instantShare);
                }
                else
                {
                    var shouldShow = await UserDialogs.Instance.ConfirmAsync(AppResources.CompleteProfileDialogMessage, AppResources.CompleteProfileDialogTitle, AppResources._Yes, AppResources._No);

                    if (shouldShow)
                    {
                        if (Device.RuntimePlatform == Device.iOS)
                        {
                            await _navigation.PushModalForResultAsync(this, new NavigationPage(new EvleRel.Views.UserProfile.UserProfilePage(userData, true)), CompleteProfile);
                        }
                        else
                        {
                            await _navigation.PushForResultAsync(this, new EvleRel.Views.UserProfile.UserProfilePage(userData, true), CompleteProfile);
                        }
                    }
                }
            }, (ex) =>
            {
                UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg);
            });
        }

        private async void ShowSharePage(bool instantShare)
        {
            // On iOS the share page is shown modally in its own NavigationPage; elsewhere it is
            // pushed. Both report back with ShowShare.
            if (Device.RuntimePlatform == Device.iOS)
            {
                await _navigation.PushModalForResultAsync(this, new NavigationPage(new SharePage(_lastSharedFridge.Model, instantShare)), ShowShare);
            }
            else
            {
                await _navigation.PushForResultAsync(this, new SharePage(_lastSharedFridge.Model, instantShare), ShowShare);
            }
        }

    }
}
