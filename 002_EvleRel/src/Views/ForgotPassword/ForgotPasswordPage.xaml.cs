/*
 * Lets the user request a password reset for the username they typed, then opens a confirmation
 * page if the auth API accepts it. The request handler first validates connectivity and a
 * non-empty entry, then shows a loading overlay that it hides on success, rejection or exception.
 * A second handler pushes a fresh instance of this page after an offline check.
 */
using System;
using EvleRel.Connect;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Acr.UserDialogs;
using Ralmero.Forms;
using EvleRel.Localization;

namespace EvleRel.Views.ForgotPassword
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPasswordPage : ContentPage
    {
        public ForgotPasswordPage()
        {
            InitializeComponent();
            NavigationPage.SetBackButtonTitle(this, LocalizationService.Instance["BackButtonTitle"]);
        }
        /// <summary>
        /// Declared async void because it is an event handler, so the catch below is the only place
        /// its exceptions are handled.
        /// </summary>
        public async void OnPasswordRequestButtonClicked(object sender, EventArgs e)
        {
            try
            {
                // Validation shows its own alert, so returning is enough here.
                if (!this.ValidateForgotpassword())
                {
                    return;
                }

                UserDialogs.Instance.ShowLoading(LocalizationService.Instance["PleaseWaitText"]);
                if (await AuthApi.Instance.ForgotPassword(usernameEntry.Text))
                {
                    // The overlay is hidden before navigating or alerting so it does not stay over
                    // the next screen.
                    UserDialogs.Instance.HideLoading();
                    await Navigation.PushAsync(new ForgotPasswordResponsePage());
                }
                else
                {
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.Alert(LocalizationService.Instance["ValidationErrorMessage"]);
                }
            }
            catch (Exception ex)
            {
                // The exception may be thrown after ShowLoading, so the overlay is hidden here as
                // well.
                ErrorHandler.Instance.ReportError(ex);
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Alert(LocalizationService.Instance["SomethingWentWrongErrorMsg"]);
            }
        }
        public void OnForgotPasswordButtonClicked(object sender, EventArgs e)
        {
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["OfflineErrorMsgText"]);
                return;
            }

            Navigation.PushAsync(new ForgotPasswordPage());
        }
        /// <summary>
        /// Connectivity is checked before the entry, so an offline user sees only the offline
        /// alert; each failure shows one alert and returns false.
        /// </summary>
        private bool ValidateForgotpassword()
        {
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["OfflineErrorMsgText"]);
                return false;
            }
            if (string.IsNullOrEmpty(usernameEntry.Text))
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["EmailEmptyErrorMessage"],
                    LocalizationService.Instance["ValidationErrorMessageTitle"]);
                return false;
            }
            return true;
        }
    }
}
