/*
 * Runs the login screen: the login tap builds a credentials model from the two entry fields,
 * validates it together with connectivity, then calls the auth API and routes to "/" on success.
 * Validation reads the model field, so the model must be assigned first. The other buttons push
 * the forgot-password, help and register pages, and pressing return moves focus from username to
 * password.
 */
using System;
using System.Linq;
using Acr.UserDialogs;
using SolviRo.Account;
using EvleRel.Connect;
using EvleRel.Controls.Pages;
using EvleRel.Localization;
using EvleRel.Router;
using EvleRel.Views.ForgotPassword;
using EvleRel.Views.Register;
using EvleRel.Views.WebContent;
using Ralmero.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace EvleRel.Views.Login
{
    public partial class LoginPage : GradientPage
    {
        /// <summary>
        /// Rebuilt from the entry texts on every login tap; ValidateLogin reads IsValid and
        /// ValidationErrors from it.
        /// </summary>
        private UserLoginModel _userLoginModel;

        public LoginPage()
        {
            InitializeComponent();

            InitializeListeners();
        }

        private void InitializeListeners()
        {
            usernameEntry.Completed += (s, e) =>
            {
                passwordEntry.Focus();
            };
        }

        public async void OnLoginButtonClicked(object sender, EventArgs e)
        {
            try
            {
                // Must be assigned before ValidateLogin, which dereferences this field.
                _userLoginModel = new UserLoginModel(usernameEntry.Text, passwordEntry.Text);

                // Validation
                if (!ValidateLogin())
                    return;

                UserDialogs.Instance.ShowLoading(LocalizationService.Instance["PleaseWaitText"]);

                // A false result means rejected credentials and shows the validation alert; thrown
                // exceptions go to the catch instead.
                if (await AuthApi.Instance.Login(usernameEntry.Text, passwordEntry.Text))
                {
                    // The loading dialog is hidden on each path, including the catch, so it does
                    // not stay over the next page or an alert.
                    UserDialogs.Instance.HideLoading();

                    await ApplicationRouter.Instance.HandleUriAsync("/", Navigation);
                }
                else
                {
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.Alert(LocalizationService.Instance["ValidationErrorMessage"]);
                }
            }
            catch (Exception ex)
            {
                // Also reached if the exception happens before ShowLoading; HideLoading is still
                // called there.
                ErrorHandler.Instance.ReportError(ex);

                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Alert(LocalizationService.Instance["SomethingWentWrongErrorMsg"]);
            }
        }

        public async void OnForgotPasswordButtonClicked(object sender, EventArgs e)
        {
            // The same offline check as login, so the reset page is only pushed when the device
            // has internet access.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["OfflineErrorMsgText"]);
                return;
            }

            await Navigation.PushAsync(new ForgotPasswordPage());
        }

        async void OnHelpButtonClicked(System.Object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(WebPage.WithTutorial(false));
        }

        public async void OnCreateAccountButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new RegisterPage());
        }

        void ReturnClicked(object sender, EventArgs e)
        {
            passwordEntry.Focus();
        }

        bool ValidateLogin()
        {
            // Checks run in order and stop at the first failure, showing one alert; for example,
            // an empty username while offline reports only the offline message.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["OfflineErrorMsgText"], LocalizationService.Instance["ValidationErrorMessageTitle"]);
                return false;
            }

            if (string.IsNullOrEmpty(usernameEntry.Text))
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["EmailEmptyErrorMessage"], LocalizationService.Instance["ValidationErrorMessageTitle"]);
                return false;
            }

            if (string.IsNullOrEmpty(passwordEntry.Text))
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["PasswordEmptyErrorMessage"], LocalizationService.Instance["ValidationErrorMessageTitle"]);
                return false;
            }

            // Only the first model error is shown. A Username error reuses the empty-email
            // message, and an error on any other member shows no alert but still fails validation.
            if (!_userLoginModel.IsValid)
            {
                var firstValidationError = _userLoginModel.ValidationErrors.First();

                if (firstValidationError.Member == "Username")
                    UserDialogs.Instance.Alert(LocalizationService.Instance["EmailEmptyErrorMessage"], LocalizationService.Instance["ValidationErrorMessageTitle"]);

                if (firstValidationError.Member == "Password")
                    UserDialogs.Instance.Alert(LocalizationService.Instance["PasswordInvalidErrorMessage"], LocalizationService.Instance["ValidationErrorMessageTitle"]);

                return false;
            }

            return true;
        }
    }
}
