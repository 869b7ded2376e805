/*
 * Shows who a fridge is shared with and lets its owner create or change share permissions. Shares
 * are loaded through FridgeSharingApi and wrapped in ShareContainer objects that carry this view
 * model and the ownership flag. Add and edit push a PermissionPage for a result, and
 * OnNavigationResult receives the chosen FridgeShareModel keyed by the message constant. An add
 * creates a share link and hands it to the platform share activity, while an edit updates the
 * share and reloads the list. When instantShare is set, the add flow starts on the first
 * appearance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using IxtaTia.Api;
using SolviRo.Common;
using SolviRo.Dto;
using SolviRo.Foodmanager;
using EvleRel.Share;
using EvleRel.ViewModels;
using Ralmero.Forms.Navigation;
using Foodmanager.Localization;
using Foodmanager.Views.Share;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.Share
{
    public class ShareViewModel : BaseViewModel, IPushForResultListener
    {
        /// <summary>
        /// These keys are passed to PushForResultAsync and matched in OnNavigationResult. Being
        /// const lets them serve as switch case labels.
        /// </summary>
        public const string AddPermissionResult = "AddPermissionResult";
        public const string EditPermissionResult = "EditPermissionResult";

        private readonly INavigation _navigation;
        private bool _instantShare;

        private FridgeModel _fridgeItem;
        public FridgeModel FridgeItem
        {
            get => _fridgeItem;
            set
            {
                _fridgeItem = value;
                OnPropertyChanged();
                // ShareNoticeText is derived from FridgeItem, so a change notification is raised
                // for both.
                OnPropertyChanged(nameof(ShareNoticeText));
            }
        }

        private List<ShareContainer> _sharedUsers;
        public List<ShareContainer> SharedUsers
        {
            get => _sharedUsers;
            set
            {
                _sharedUsers = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(SharedUsersCountText));
            }
        }

        public string SharedUsersCountText
        {
	        get
	        {
		        // A null list counts as zero. For example, three shares produce "3 " followed by
		        // ShareMemberTitle.
		        var count = _sharedUsers?.Count ?? 0;

		        if (count == 0)
		        {
			        return AppResources.NoShareMemberTitle;
		        }

		        return count + " " + AppResources.ShareMemberTitle;
	        }
        }

        public string ShareNoticeText
        {
	        get
	        {
		        if (!_fridgeItem.IsOwnedByMe)
		        {
			        return AppResources.ShareNoticeNotPermitted;
		        }
		        else
		        {
			        return AppResources.ShareNoticeInformation;
		        }
	        }
        }

        private readonly ICommand _newCommand;
        public ICommand NewCommand => _newCommand;
        private readonly ICommand _abortCommand;
        public ICommand AbortCommand => _abortCommand;

        /// <summary>
        /// A null fridge is rejected because ShareNoticeText, AddShare and LoadData all dereference
        /// _fridgeItem without checks.
        /// </summary>
        public ShareViewModel(INavigation navigation, FridgeModel fridgeItem, bool instantShare)
        {
            if (fridgeItem is null)
            {
                throw new ArgumentException("Argument can not be null.", nameof(fridgeItem));
            }

            _navigation = navigation;
            _instantShare = instantShare;
            // Assigning through the property fires both change notifications.
            FridgeItem = fridgeItem;

            _newCommand = new Command(AddShare);
            _abortCommand = new Command(Abort);
        }

        public override void OnAppearing()
        {
            base.OnAppearing();

            if (_instantShare)
            {
                // The flag is cleared before AddShare so a later reappearance does not reopen the
                // permission page.
                _instantShare = false;
                AddShare();
            }

            // AddShare is async void, so the load starts without waiting for the permission page.
            LoadData();
        }

        private async void AddShare()
        {
			// A user who is not the owner gets an alert and no page is pushed.
			if (!_fridgeItem.IsOwnedByMe)
			{
				await UserDialogs.Instance.AlertAsync(AppResources.ItsNotYourDevice, AppResources.SharePageTitle, AppResources._Ok);
				return;
			}

			// A null share model tells PermissionPage to create a new permission. The reply
			// arrives in OnNavigationResult tagged AddPermissionResult.
			await _navigation.PushForResultAsync(this, new PermissionPage(_fridgeItem, null), AddPermissionResult);
        }

        public async void EditShare(ShareContainer container)
        {
            // The container's existing share model is passed so the page edits it, and the reply
            // is tagged EditPermissionResult.
            await _navigation.PushForResultAsync(this, new PermissionPage(_fridgeItem, container.Model), EditPermissionResult);
        }

        private async void Abort()
        {
	        try
	        {
				// iOS pops a modal page while other platforms pop the navigation stack. Any
				// exception from either pop is swallowed.
				if (Device.RuntimePlatform == Device.iOS)
				{
					await _navigation.PopModalAsync();
				}
				else
				{
					await _navigation.PopAsync();
				}
	        }
	        catch
	        {
		        // ignored
	        }
        }

        public async void OnNavigationResult(string message, object result)
        {
            // A direct cast is used, so a null result returns early, but a non-null object of
            // another type would throw.
            var share = (FridgeShareModel) result;
            if (share is null)
            {
                return;
            }

            switch (message)
            {
                case AddPermissionResult:
                {
                    // Only the fridge id and the chosen control level are sent.
                    var shareLink = await CreateShare(new CreateFridgeShareDto
                    {
                        FridgeId = _fridgeItem.Id,
                        ControlLevel = share.ControlLevel,
                    });
                    // CreateShare returns null when the request fails, so the share sheet is
                    // skipped in that case.
                    if (!(shareLink is null))
                    {
                        // The API returns the link as a JSON-encoded string, so it is deserialized
                        // to a plain string before sharing.
                        shareLink = JsonConvert.DeserializeObject<string>(shareLink);
                        DependencyService.Get<IShareActivity>().ShareUrl(_fridgeItem.FridgeName, shareLink).InvokeUserInterface();
                    }
                    break;
                }
                case EditPermissionResult:
                {
                    // This resolves to the private EditShare(UpdateFridgeShareDto) overload, not
                    // the public one that takes a container.
                    await EditShare(new UpdateFridgeShareDto
                    {
                        ShareId = share.Id,
                        NewControlLevel = share.ControlLevel
                    });
                    break;
                }
            }
        }

        public override void NotifyDataSetChanged()
        {
            LoadData();
        }

        private void LoadData()
        {
            // A default Id is taken as a fridge not yet stored, so no shares are requested.
            if (_fridgeItem.Id == default)
            {
                return;
            }

            HandlePossibleException(async () =>
            {
                var fridgeShares = await GetApi<FridgeSharingApi>().FridgeSharingGetSharesOfFridgeAsync(_fridgeItem.Id);
                SharedUsers = fridgeShares.Select(x => new ShareContainer(x, this, _fridgeItem.IsOwnedByMe)).ToList();
            }, ex => { UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg, null); });
        }

        private async Task<string> CreateShare(CreateFridgeShareDto share)
        {
            string link = null;
            // The loading indicator is hidden after the handler completes, on both the success and
            // error paths. The link stays null if the call fails.
            UserDialogs.Instance.ShowLoading(AppResources.ProgressDialogLoadingText);
            await HandlePossibleExceptionAsync(async () =>
            {
                link = await GetApi<FridgeSharingApi>().FridgeSharingCreateShareAsync(share);
            }, ex => { UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg, null); });
            UserDialogs.Instance.HideLoading();
            return link;
        }

        private async Task EditShare(UpdateFridgeShareDto share)
        {
            UserDialogs.Instance.ShowLoading(AppResources.ProgressDialogLoadingText);
            await HandlePossibleExceptionAsync(async () =>
            {
                await GetApi<FridgeSharingApi>().FridgeSharingUpdateShareAsync(share);
            }, ex => { UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg, null); });
            UserDialogs.Instance.HideLoading();
            // The list is reloaded after an update so the new control level shows up. Creating a
            // share does not trigger a reload.
            LoadData();
        }
    }
}
