/*
 * Drives a sign-up screen. It checks the email and password entries on the device, registers the
 * account through the auth API, logs the user in, and routes to "/". Validation runs in a fixed
 * order and stops at the first failure, showing one localized alert. Tapping the terms icon
 * toggles a flag that validation requires. Typing in either password entry restyles six hint
 * labels as the user types. Other taps push web pages for the terms, the imprint and a tutorial.
 */
using Acr.UserDialogs;
using SolviRo.Account;
using SolviRo.Common;
using EvleRel.Connect;
using EvleRel.Controls.Pages;
using EvleRel.Localization;
using EvleRel.Router;
using EvleRel.Views.WebContent;
using System;
using System.Linq;
using System.Net;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvleRel.Views.Register
{
    public partial class RegisterPage : GradientPage
    {
        /// <summary>
        /// Rebuilt from the current entries on each register click, before ValidateRegistration
        /// reads its IsValid and ValidationErrors.
        /// </summary>
        private UserLoginModel _userLoginModel;
        /// <summary>
        /// Starts false, so registration is refused until the box is ticked. Only
        /// TosCheckBox_Tapped changes it.
        /// </summary>
        private bool _isTosChecked;

        /// <summary>
        /// Trimmed, so an email of only spaces becomes empty and fails the empty check. The
        /// password properties are not trimmed.
        /// </summary>
        public string InputEmail => EmailTxt.Text?.Trim();
        public string InputPassword => PasswordTxt.Text;
        public string InputConfirmPassword => ConfirmPasswordTxt.Text;

        public RegisterPage()
        {
            InitializeComponent();
            Initialization();
            InitializeListeners();
        }

        private void Initialization()
        {
            // Starts with the unselected image to match _isTosChecked being false.
            TosCheckBox.Source = (FileImageSource)Application.Current.Resources["checkbox_unselected"];
            // The icon answers taps itself, so it ticks the box as the row around it does.
            TosCheckBox.Command = new Command(() => TosCheckBox_Tapped(TosCheckBox, EventArgs.Empty));
        }

        private void InitializeListeners()
        {
            // The return key walks focus from email to password to confirm. The confirm entry gets
            // no handler and so ends the chain.
            EmailTxt.Completed += (s, e) => PasswordTxt.Focus();
            PasswordTxt.Completed += (s, e) => ConfirmPasswordTxt.Focus();
        }

        private async void RegisterBtnClicked(object sender, EventArgs e)
        {
            try
            {
                // Built before validation because the final validation step reads this model.
                _userLoginModel = new UserLoginModel(InputEmail, InputPassword);
                if (!ValidateRegistration())
                    return;

                // Loading is shown only after validation passes, so the early return above has no
                // loader to hide.
                UserDialogs.Instance.ShowLoading(LocalizationService.Instance["PleaseWaitText"]);
                
                var response = await AuthApi.Instance.Register(InputEmail, InputPassword);
                // Created (201) means the account exists, so the same credentials are used to log
                // in immediately and the user lands signed in.
                if (response == HttpStatusCode.Created)
                {
                    if (await AuthApi.Instance.Login(InputEmail, InputPassword))
                    {
                        // Hidden before routing so the overlay does not stay over the next page.
                        UserDialogs.Instance.HideLoading();
                        await ApplicationRouter.Instance.HandleUriAsync("/", Navigation, null);
                        return;
                    }
                    // Reached when the account was created but login failed. The user still gets
                    // an alert and stays on this page.
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.Alert(LocalizationService.Instance["ValidationErrorMessage"]);
                }
                else if (response == HttpStatusCode.Conflict)
                {
                    // Conflict (409) is treated as the email already being registered.
                    UserDialogs.Instance.Alert(LocalizationService.Instance["RegisteredUserAlreadyExistMsg"]);
                    UserDialogs.Instance.HideLoading();
                }
                else
                {
                    // Any other status, such as 400 or 500, gets the generic registration failure
                    // message.
                    UserDialogs.Instance.Alert(LocalizationService.Instance["RegistrationFailedMsg"]);
                    UserDialogs.Instance.HideLoading();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from validation, the API or the router land here. The loader is
                // hidden in case it was already shown.
                Ralmero.Forms.ErrorHandler.Instance.ReportError(ex);
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Alert(LocalizationService.Instance["SomethingWentWrongErrorMsg"]);
            }
        }

        private void EntryReturnClicked(object sender, EventArgs e)
        {
            // The confirm entry matches neither branch, so its return key does nothing here.
            if (sender == EmailTxt)
            {
                PasswordTxt.Focus();
            }
            else if (sender == PasswordTxt)
            {
                ConfirmPasswordTxt.Focus();
            }
        }

        /// <summary>
        /// Returns false after the first failed check, so the user sees exactly one alert. The
        /// order is terms, connectivity, the three empty checks, the match, then the model rules.
        /// </summary>
        private bool ValidateRegistration()
        {
            if (!_isTosChecked)
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["ConfirmToS"],
                    LocalizationService.Instance["Error"]);
                return false;
            }
            
            // Only full internet access passes; constrained or local-only access counts as
            // offline.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["OfflineErrorMsgText"],
                    LocalizationService.Instance["Error"]);
                return false;
            }

            if (string.IsNullOrEmpty(InputEmail))
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["EmailEmptyErrorMessage"],
                    LocalizationService.Instance["Error"]);
                return false;
            }
            
            if (string.IsNullOrEmpty((InputPassword)))
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["PasswordEmptyErrorMessage"],
                    LocalizationService.Instance["Error"]);
                return false;
            }

            if (string.IsNullOrEmpty(InputConfirmPassword))
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["ConfirmPasswordEmptyErrorMessage"],
                    LocalizationService.Instance["Error"]);
                return false;
            }

            // Both values are non-empty here because the checks above returned otherwise. The
            // comparison is ordinal and case-sensitive.
            if (!InputPassword.Equals(InputConfirmPassword))
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["ConfirmPassNotSameErrorMessage"],
                    LocalizationService.Instance["Error"]);
                return false;
            }
            
            // Only the first validation error is reported. An email problem reuses the empty-email
            // message, and an error on any other member fails without an alert.
            if (!_userLoginModel.IsValid)
            {
                var firstValidationError = _userLoginModel.ValidationErrors.First();
                if (firstValidationError.Member == "Username")
                    UserDialogs.Instance.Alert(LocalizationService.Instance["EmailEmptyErrorMessage"],
                        LocalizationService.Instance["Error"]);
                if (firstValidationError.Member == "Password")
                    UserDialogs.Instance.Alert(LocalizationService.Instance["PasswordInvalidErrorMessage"],
                        LocalizationService.Instance["Error"]);
                return false;
            }
            return true;
        }

        private void TosCheckBox_Tapped(object sender, EventArgs e)
        {
            // Each tap inverts the flag, so two taps return it to unchecked.
            _isTosChecked = !_isTosChecked;
            
            TosCheckBox.Source = _isTosChecked
                ? (FileImageSource)Application.Current.Resources["checkbox_selected"] 
                : (FileImageSource)Application.Current.Resources["checkbox_unselected"];
        }
        private void Agb_Tapped(object sender, EventArgs e)
        {
            // PushAsync is not awaited, so this handler returns before the page appears.
            Navigation.PushAsync(WebPage.WithTermsOfServiceContent(showLogo: true));
        }

        private void Imp_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(WebPage.WithImprintContent(showLogo: true));
        }
        private void Help_Tapped(object sender, EventArgs e)
        {
            // Passes false where the other two pages pass showLogo true.
            Navigation.PushAsync(WebPage.WithAccountCreationTutorial(false));
        }

        private void Password_TextChanged(object sender, TextChangedEventArgs e)
        {
            TriggerRealtimeValidation();
        }
        
        private void ConfirmPassword_TextChanged(object sender, TextChangedEventArgs e)
        {
            TriggerRealtimeValidation();
        }

        /// <summary>
        /// Runs on every keystroke in either password entry and recomputes all six hint styles from
        /// scratch, so the hints never go stale.
        /// </summary>
        private void TriggerRealtimeValidation()
        {
            // Null-conditional access covers text-changed events that fire before the entries
            // exist.
            var inputPassword = PasswordTxt?.Text;
            var inputConfirmPassword = ConfirmPasswordTxt?.Text;
            
            // A cleared password counts as empty, so every hint goes back to pending.
            inputPassword ??= string.Empty;
            
            // For example, "abc1!" passes the lowercase, number and special-character hints, while
            // the uppercase and length hints stay pending.
            ValidationUpperCase.Style = inputPassword.ToCharArray().Any(char.IsUpper)
                ? (Style)Application.Current.Resources["ValidationPassed"]
                : (Style)Application.Current.Resources["ValidationPending"];
            
            ValidationLowerCase.Style = inputPassword.ToCharArray().Any(char.IsLower)
                ? (Style)Application.Current.Resources["ValidationPassed"]
                : (Style)Application.Current.Resources["ValidationPending"];

            ValidationNumbers.Style = inputPassword.ToCharArray().Any(char.IsNumber)
                ? (Style)Application.Current.Resources["ValidationPassed"]
                : (Style)Application.Current.Resources["ValidationPending"];
            
            // Symbols such as "+" or "$" and punctuation such as "!" or "." both satisfy this
            // hint.
            ValidationSpecialChars.Style = inputPassword.ToCharArray().Any(c =>
                char.IsSymbol(c) || char.IsPunctuation(c))
                ? (Style)Application.Current.Resources["ValidationPassed"]
                : (Style)Application.Current.Resources["ValidationPending"];
            
            // Greater than 7 means at least 8 characters, so "Abcdef1!" passes and "Abcde1!" does
            // not.
            ValidationLength.Style = inputPassword.Length > 7
                ? (Style)Application.Current.Resources["ValidationPassed"]
                : (Style)Application.Current.Resources["ValidationPending"];
            
            // Stays pending while the confirm entry is empty, so two empty entries do not show a
            // match.
            ValidationEquals.Style = !string.IsNullOrEmpty(inputConfirmPassword) &&
                                     inputPassword.Equals(inputConfirmPassword)
                ? (Style)Application.Current.Resources["ValidationPassed"]
                : (Style)Application.Current.Resources["ValidationPending"];
        }
    }
}
