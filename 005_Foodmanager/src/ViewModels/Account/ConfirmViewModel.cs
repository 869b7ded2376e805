/*
 * Drives a three-state account-confirmation screen. Step 0 shows the initial text. Accepting moves
 * to Step 1 and asks the auth API to send a confirmation mail for the stored username. Declining
 * moves to Step 2, and accepting from any non-zero step closes the modal page. InformationText is
 * derived from Step, and ShowLaterButton is cleared on leaving Step 0; both are raised by hand
 * because Step is a plain field.
 */
using System;
using System.Windows.Input;
using Acr.UserDialogs;
using EvleRel;
using EvleRel.Connect;
using Ralmero.Forms.Navigation;
using Ralmero.Forms.ViewModels;
using Foodmanager.Localization;
using Foodmanager.Views.Account;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace Foodmanager.ViewModels.Account
{
    public class ConfirmViewModel : EvleRel.ViewModels.BaseViewModel, IPushForResultListener
    {
        private readonly INavigation _navigation;
        private readonly ICommand _acceptCommand;
        private readonly ICommand _declineCommand;
        private readonly ICommand _helpCommand;

        private bool _showLaterButton;

        public bool ShowLaterButton
        {
            get => _showLaterButton;
            set
            {
                _showLaterButton = value;
                OnPropertyChanged();
            }
        }

        public string InformationText
        {
            get
            {
                // Any Step outside 0 to 2 falls back to the initial text.
                switch (Step)
                {
                    case 0:
                        return AppResources.AccountConfirmationInitial;

                    case 1:
                        return AppResources.AccountConfirmationOk;

                    case 2:
                        return AppResources.AccountConfirmationLater;
                }
                return AppResources.AccountConfirmationInitial;
            }
        }

        public ICommand AcceptCommand => _acceptCommand;

        public ICommand DeclineCommand => _declineCommand;

        public ICommand HelpCommand => _helpCommand;

        /// <summary>
        /// Public field with no change notification; any code that changes it must raise
        /// InformationText itself, as AcceptAsync and Decline do.
        /// </summary>
        public int Step = 0;

        public ConfirmViewModel(INavigation navigation)
        {
            _navigation = navigation;
            _acceptCommand = new Command(AcceptAsync);
            _declineCommand = new Command(Decline);
            _helpCommand = new Command(Help);
            ShowLaterButton = true;
        }
        
        private async void AcceptAsync()
        {
            // Only the first accept sends the mail, and the properties are raised before the
            // awaited call so the text changes before the request completes.
            if (Step == 0)
            {
                ShowLaterButton = false;
                Step = 1;
                OnPropertyChanged("ShowLaterButton");
                OnPropertyChanged("InformationText");
                await EvleRel.Connect.AuthApi.Instance.TriggerMailConfirmation(Storage.Username);
            }
            else
            {
                try
                {
                    // Errors from closing the modal are swallowed, so a failed pop leaves the page
                    // open with no message.
                    await _navigation.PopModalAsync();
                }
                catch { }
            }
        }

        private void Decline()
        {
            ShowLaterButton = false;
            Step = 2;
            OnPropertyChanged("ShowLaterButton");
            OnPropertyChanged("InformationText");
        }

        private async void Help()
        {
            await Browser.OpenAsync("https://www.foodapp.example/Account/AccountHelp", BrowserLaunchMode.External);
        }   

        public void OnNavigationResult(string message, object result)
        {
            
        }
    }
}
