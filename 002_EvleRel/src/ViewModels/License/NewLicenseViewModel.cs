/*
 * Presents a new license for acceptance inside a modal. OnAppearing loads the license URL into the
 * supplied web view, ShowLicense reveals it, and accepting or declining closes the modal with true
 * or false under the NewLicense key. A decline counter kept in settings as a string picks the
 * decline button's label: fewer than two earlier declines show Later, otherwise Logout. Accepting
 * sends the acceptance to the API and resets the counter to zero; declining or cancelling raises
 * it by one.
 */
using IxtaTia.Api;
using SolviRo.License;
using EvleRel.Controls;
using EvleRel.Localization;
using Ralmero.Forms;
using Ralmero.Forms.Navigation;
using Ralmero.Forms.Persistence;
using System;
using System.Windows.Input;
using Xamarin.Forms;

using Acr.UserDialogs;

namespace EvleRel.ViewModels.License
{
    public class NewLicenseViewModel : BaseViewModel
    {
        /// <summary>
        /// Key under which accept and decline return their result when the modal is popped.
        /// </summary>
        public const string NewLicense = "NewLicense";
        /// <summary>
        /// Settings key holding the decline count as a string.
        /// </summary>
        public const string LicenseDeclinedCounter = "LicenseDeclinedCounter";

        
        private readonly INavigation _navigation;
        private readonly TransparentWebView _webView;
        private LicenseInformationModel _license;
        private bool _isLicenseVisible;
        private string _declineButtonText;
        private readonly Command _showLicenseCommand;
        private readonly Command _cancelCommand;
        private readonly Command _acceptLicenseCommand;
        private readonly Command _declineLicenseCommand;

        public LicenseInformationModel License
        {
            get => _license;
            set
            {
                _license = value;
                OnPropertyChanged(nameof(License));
            }
        }

        public bool IsLicenseVisible
        {
            get => _isLicenseVisible;
            set
            {
                _isLicenseVisible = value;
                OnPropertyChanged(nameof(IsLicenseVisible));
            }
        }

        public string DeclineButtonText
        {
            get => _declineButtonText;
            set
            {
                _declineButtonText = value;
                OnPropertyChanged(nameof(DeclineButtonText));
            }
        }

        public ICommand ShowLicenseCommand => _showLicenseCommand;

        public ICommand CancelCommand => _cancelCommand;

        public ICommand AcceptLicenseCommand => _acceptLicenseCommand;

        public ICommand DeclineLicenseCommand => _declineLicenseCommand;

        public NewLicenseViewModel(INavigation navigation, LicenseInformationModel license, TransparentWebView webView)
        {
            _navigation = navigation;
            _license = license;
            _webView = webView;

            // Seeds "0" on first use so a first-time user starts from zero declines.
            if (!Settings.Contains(LicenseDeclinedCounter))
            {
                Settings.Store<string>(LicenseDeclinedCounter, "0");
            }

            // E.g. stored "1" gives Later; "2", or a value that does not parse, gives Logout.
            if (int.TryParse(Settings.Get<string>(LicenseDeclinedCounter, "0"), out int licenseDeclinedCounter) && licenseDeclinedCounter < 2)
            {
                DeclineButtonText = LocalizationService.Instance["Later"];
            }
            else
            {
                DeclineButtonText = LocalizationService.Instance["Logout"];
            }

            _acceptLicenseCommand = new Command(AcceptLicense);
            _declineLicenseCommand = new Command(DeclineLicense);
            _showLicenseCommand = new Command(ShowLicense);
            // Cancel runs the same handler as decline, so it also raises the counter.
            _cancelCommand = new Command(DeclineLicense);
        }

        public override void OnAppearing()
        {
            base.OnAppearing();

            // Set on each appearance, so the web view loads the license URL every time the page
            // shows.
            _webView.Source = new UrlWebViewSource
            {
                Url = _license.Url
            };
        }

        private void ShowLicense()
        {
            // Only flips visibility; the URL was already loaded in OnAppearing.
            IsLicenseVisible = true;
        }

        private async void AcceptLicense()
        {
            await HandlePossibleExceptionAsync(async () =>
            {
                UserDialogs.Instance.ShowLoading();   
                // The acceptance carries the license version, the application type and the
                // device's local time.
                await GetApi<LicenseApi>().LicenseAcceptNewLicenseAsync(new CustomerLicenseAcceptModel(License.Version, License.GalnotoApplicationType, DateTime.Now));
                // Reached only when the API call did not throw, so a failed acceptance leaves the
                // counter unchanged.
                Settings.Store<string>(LicenseDeclinedCounter, "0");
                Device.BeginInvokeOnMainThread(() =>
                {
                    UserDialogs.Instance.HideLoading();
                });
            }, (ex) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.Alert(LocalizationService.Instance["SomethingWentWrongErrorMsg"]);
                });
            });

            await _navigation.PopModalWithResultAsync(true, NewLicense);
        }

        private async void DeclineLicense()
        {
            // If the stored text does not parse, the count starts from 0, so the stored value
            // becomes "1".
            int.TryParse(Settings.Get<string>(LicenseDeclinedCounter, "0"), out int currentLicenseDeclinedCounter);
            Settings.Store<string>(LicenseDeclinedCounter, $"{(currentLicenseDeclinedCounter + 1)}");      
            await _navigation.PopModalWithResultAsync(false, NewLicense);
        }
    }
}
