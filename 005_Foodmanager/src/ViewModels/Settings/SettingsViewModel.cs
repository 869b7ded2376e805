/*
 * Loads the current user's food-manager settings and fridge list, and exposes commands to add or
 * edit a fridge, open a tutorial page, or validate and save the settings. Loading runs when the
 * page appears and again whenever a data-set change is signalled. Each fetched fridge is wrapped
 * in a FridgeContainer that keeps a reference back to this view model. Both IsLoading and Fridges
 * raise AreFridgesAvailable, so the view re-evaluates it whenever either value changes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Acr.UserDialogs;
using IxtaTia.Api;
using SolviRo.Common;
using SolviRo.Const;
using SolviRo.Enums;
using SolviRo.Foodmanager;
using EvleRel.Views.WebContent;
using Foodmanager.Localization;
using Foodmanager.Views.Fridges;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.Settings
{
    public class SettingsViewModel : FridgeBaseViewModel
    {
        private FoodManagerUserSettingsModel _userSettings;
        private List<FridgeContainer> _fridges;

        private readonly ICommand _addFridgeCommand;
        private readonly ICommand _needHelpCommand;
        private readonly ICommand _fridgeSelectedCommand;
        private readonly ICommand _saveSettingsCommand;

        private bool _saveSettingsIsAtWork;
        private bool _isLoading;

        public List<FridgeContainer> Fridges
        {
            get => _fridges;
            set
            {
                _fridges = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(AreFridgesAvailable));
            }
        }

        public FoodManagerUserSettingsModel UserSettings
        {
            get => _userSettings;
            set
            {
                _userSettings = value;
                OnPropertyChanged();
            }
        }

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(AreFridgesAvailable));
            }
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this is true for the whole load, so the list
        /// area is not treated as empty mid-fetch. Otherwise it is true only for a non-null list
        /// with at least one entry.
        /// </summary>
        public bool AreFridgesAvailable => _isLoading || !(_fridges is null) && _fridges.Count > 0;

        public ICommand AddFridgeCommand => _addFridgeCommand;
        public ICommand NeedHelpCommand => _needHelpCommand;
        public ICommand FridgeSelectedCommand => _fridgeSelectedCommand;
        public ICommand SaveSettingsCommand => _saveSettingsCommand;

        public SettingsViewModel(INavigation navigation) : base(navigation)
        {
            _saveSettingsCommand = new Command(SaveData);
            // Adding and selecting share one edit flow. A new fridge passes a blank FridgeModel
            // with isNew true, while a selected container passes its existing model with isNew
            // false.
            _addFridgeCommand = new Command(() =>
                {
                    EditFridge(new FridgeModel(), true);
                });
            _needHelpCommand = new Command(ShowHelp);
            _fridgeSelectedCommand = new Command<FridgeContainer>(container =>
            {
                EditFridge(container.Model, false);
            });
        }

        public override void OnAppearing()
        {
            base.OnAppearing();

            Title = AppResources.SettingsPageTitle;

            LoadData();
        }

        public void EditFridge(FridgeModel model, bool isNew)
        {
            _navigation.PushAsync(new EditFridgePage(model, isNew));
        }

        public void ShowHelp()
        {
            var locale = DependencyService.Get<EvleRel.Localization.ILocale>().GetCurrent();
            // Any locale string containing "en" picks the English tutorial and every other locale
            // gets the German one. iOS maps to iOS and every other runtime platform maps to
            // Android.
            var tutorialLink = TutorialLinks.GetFoodManagerFridgeTutorialLink(locale.Contains("en") ? TutorialLanguage.English : TutorialLanguage.German, Device.RuntimePlatform == Device.iOS ? AppOperatingSystem.iOS : AppOperatingSystem.Android);
            _navigation.PushAsync(new WebPage(AppResources.RegisterHelpLabel, tutorialLink, false));
        }

		/// <summary>
		/// Re-runs the same load that OnAppearing performs, so both the settings and the fridge
		/// list are refreshed.
		/// </summary>
		public override void NotifyDataSetChanged()
		{
			LoadData();
		}

		protected override void LoadData()
        {
            HandlePossibleException(async () =>
            {
                // The flag is set before the awaits so AreFridgesAvailable stays true while both
                // requests are pending.
                IsLoading = true;
                // Settings are fetched before fridges, one request after the other.
                UserSettings = await GetApi<FoodManagerUserSettingsApi>().FoodManagerUserSettingsGetUserSettingsAsync();
                var fridges = await GetApi<FridgeApi>().FridgeGetFridgesOfUserAsync();
                Fridges = fridges.Select(f => new FridgeContainer(f, this)).ToList();
                IsLoading = false;
            }, ex =>
            {
                // The error path clears the flag and installs an empty list, so
                // AreFridgesAvailable becomes false instead of keeping stale data.
                IsLoading = false;
                Fridges = new List<FridgeContainer>();
                UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg, null);
            });
        }

        private async void SaveData()
        {
            // This guard drops repeated taps while a save is in flight. The flag is reset after
            // the handler completes, including after a validation failure, because that return
            // only leaves the lambda.
            if (_saveSettingsIsAtWork)
            {
                return;
            }
            _saveSettingsIsAtWork = true;
            await HandlePossibleExceptionAsync(async () =>
                {
                    // If validation fails, its message is shown under the validation title and the
                    // settings API is never called.
                    var (result, errorMessage) = ValidateModel(_userSettings);
                    if (!result)
                    {
                        UserDialogs.Instance.Alert(errorMessage, AppResources.ValidationErrorMessageTitle);
                        return;
                    }

                    await GetApi<FoodManagerUserSettingsApi>().FoodManagerUserSettingsSetUserSettingsAsync(_userSettings);
                }, ex => { UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg, null); });
            _saveSettingsIsAtWork = false;
        }
    }
}
