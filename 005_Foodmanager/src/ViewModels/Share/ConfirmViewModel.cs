using System.Windows.Input;
using Acr.UserDialogs;
using IxtaTia.Api;
using EvleRel.ViewModels;
using Ralmero.Forms.Controls.AvatarView;
using Foodmanager.Localization;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.Share
{
    /// <summary>
    /// Shown from a fridge share link: tells who shares which fridge in which role; Yes confirms the share
    /// for the signed-in user, No closes without it.
    /// </summary>
    public class ConfirmViewModel : BaseViewModel
    {
        private readonly INavigation _navigation;
        private readonly string _shareToken;
        private ShareContainer _share;

        public ShareContainer Share
        {
            get => _share;
            set
            {
                _share = value;
                OnPropertyChanged();
                // ConfirmationInformationText is derived from the share, so its change must be
                // raised along with Share.
                OnPropertyChanged(nameof(ConfirmationInformationText));
            }
        }

        /// <summary>
        /// Null until OnAppearing has loaded the share.
        /// </summary>
        public string ConfirmationInformationText => _share == null
            ? null
            : string.Format(AppResources.ShareConfirmationText, _share.Model.SharingUserName, _share.Model.FridgeName, _share.Role.DisplayName);

        public ICommand AcceptCommand { get; }
        public ICommand DeclineCommand { get; }

        /// <summary>
        /// The avatar binds the sharing user's name and thumbnail itself.
        /// </summary>
        public ConfirmViewModel(INavigation navigation, string shareToken, AvatarImage profileImage)
        {
            _navigation = navigation;
            _shareToken = shareToken;
            AcceptCommand = new Command(Accept);
            DeclineCommand = new Command(Close);
        }

        public override void OnAppearing()
        {
            base.OnAppearing();

            HandlePossibleException(async () =>
            {
                var share = await GetApi<FridgeSharingApi>().FridgeSharingGetShareByShareTokenAsync(_shareToken);
                // The container gets no list view model and is not owned by the user, so its
                // select and remove commands can never execute here.
                Share = new ShareContainer(share, null, false);
            }, ex => UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg));
        }

        private void Accept()
        {
            HandlePossibleException(async () =>
            {
                await GetApi<FridgeSharingApi>().FridgeSharingConfirmShareAsync(_shareToken);
                // The modal closes only after the confirm call succeeds. If it fails, the alert
                // shows and the modal stays open.
                Close();
            }, ex => UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg));
        }

        /// <summary>
        /// Exceptions from PopModalAsync are discarded so none escapes this async void method,
        /// where no caller could catch it.
        /// </summary>
        private async void Close()
        {
            try
            {
                await _navigation.PopModalAsync();
            }
            catch { /* ignore */ }
        }
    }
}
