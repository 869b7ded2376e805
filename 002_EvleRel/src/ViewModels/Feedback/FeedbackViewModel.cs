/*
 * Collects user feedback: a satisfaction level and free text, sent to the feedback API with
 * account, app, device and display details captured when the view model is built. Setting the text
 * or the level re-evaluates SendCommand against Model.IsValid, and setting the level also
 * refreshes the five icon properties so the selected one shows as active. A successful send pushes
 * the success page, telling it whether the user was satisfied, and removes the feedback page
 * beneath it.
 */
using IxtaTia.Api;
using SolviRo.UserFeedback;
using EvleRel.Connect;
using EvleRel.Localization;
using EvleRel.Utils;
using EvleRel.Views.Feedback;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Acr.UserDialogs;

namespace EvleRel.ViewModels.Feedback
{
    public class FeedbackViewModel : BaseViewModel
    {
        private UserFeedbackModel _model;
        private readonly INavigation _navigation;

        public UserFeedbackModel Model
        {
            get => _model;
            set
            {
                _model = value;
                OnPropertyChanged(nameof(Model));
            }
        }

        /// <summary>
        /// Writing text re-runs SendCommand's CanExecute so the button follows Model.IsValid for
        /// the new text, and raises CharacterCount so the counter updates.
        /// </summary>
        public string FeedbackText
        {
            get => _model.FeedbackText;
            set
            {
                _model.FeedbackText = value;
                (SendCommand as Command).ChangeCanExecute();
                OnPropertyChanged(nameof(FeedbackText));
                OnPropertyChanged(nameof(CharacterCount));
                OnPropertyChanged(nameof(Model));
            }
        }

        /// <summary>
        /// Each icon reads the active resource key when its level is selected, else the same key
        /// with Inactive appended; with level 2 chosen, Level2Icon reads SatisfactionLevel2Icon and
        /// the other four their Inactive keys.
        /// </summary>
        public ImageSource Level1Icon => (ImageSource)Application.Current.Resources[$"SatisfactionLevel1Icon{(Model.SatisfactionLevel == 1 ? "" : "Inactive")}"];

        public ImageSource Level2Icon => (ImageSource)Application.Current.Resources[$"SatisfactionLevel2Icon{(Model.SatisfactionLevel == 2 ? "" : "Inactive")}"];

        public ImageSource Level3Icon => (ImageSource)Application.Current.Resources[$"SatisfactionLevel3Icon{(Model.SatisfactionLevel == 3 ? "" : "Inactive")}"];

        public ImageSource Level4Icon => (ImageSource)Application.Current.Resources[$"SatisfactionLevel4Icon{(Model.SatisfactionLevel == 4 ? "" : "Inactive")}"];

        public ImageSource Level5Icon => (ImageSource)Application.Current.Resources[$"SatisfactionLevel5Icon{(Model.SatisfactionLevel == 5 ? "" : "Inactive")}"];

        /// <summary>
        /// Shows the length against the fixed 5000 limit, e.g. 120 characters give "120/5000"; null
        /// text counts as 0.
        /// </summary>
        public string CharacterCount => $"{FeedbackText?.Length ?? 0}/5000";

        public ICommand SetSatisfactionCommand { get; set; }
        public ICommand SendCommand { get; set; }

        public FeedbackViewModel(INavigation navigation)
        {
            _navigation = navigation;

            // Device, display and app details are read once here; display values are stored as
            // strings.
            Model = new UserFeedbackModel {
                GalnotoUserName = Storage.Username,
                UserId = Storage.UserId,
                Idiom = DeviceInfo.Idiom.ToString(),
                AppBuild = AppInfo.BuildString,
                AppVersion = AppInfo.VersionString,
                Device = DeviceInfo.Model,
                DeviceName = DeviceInfo.Name,
                DeviceType = DeviceInfo.DeviceType.ToString(),
                Manufacturer = DeviceInfo.Manufacturer,
                OsPlatform = DeviceInfo.Platform.ToString(),
                OsVersion = DeviceInfo.VersionString,
                ScreenDensity = DeviceDisplay.MainDisplayInfo.Density.ToString(),
                ScreenHeight = DeviceDisplay.MainDisplayInfo.Height.ToString(),
                ScreenWidth = DeviceDisplay.MainDisplayInfo.Width.ToString(),
                ScreenRotation = DeviceDisplay.MainDisplayInfo.Rotation.ToString(),
                ScreenOrientation = DeviceDisplay.MainDisplayInfo.Orientation.ToString(),
                GalnotoClientId = DependencyService.Get<IClientIdHelper>().GetClientId()
            };

            SetSatisfactionCommand = new Command<string>(SetSatisfactionLevel);

            // Disabled until the model reports valid; a null model also keeps it disabled.
            SendCommand = new Command(Send, () => Model?.IsValid ?? false);
        }

        public async void Send()
        {
            await HandlePossibleExceptionAsync(async () => {

                (bool isValid, string validateErrorMessage) = new ModelValidator().ValidateModel(_model);

                if (!isValid)
                {
                    UserDialogs.Instance.Alert(validateErrorMessage, LocalizationService.Instance["ValidationErrorMessageTitle"]);
                    UserDialogs.Instance.HideLoading();
                    return;
                }

                await GetApi<FeedbackApi>().FeedbackAddUserFeedbackAsync(_model);
                // Levels 4 and 5 count as satisfied for the success page.
                await _navigation.PushAsync(new FeedbackSuccessPage(Model.SatisfactionLevel >= 4));
                // After the push, index ^2 is the feedback page just below the success page;
                // removing it makes back navigation skip the sent form.
                _navigation.RemovePage(_navigation.NavigationStack[^2]);
            }, null);
        }

        private void SetSatisfactionLevel(string level)
        {
            // int.Parse throws on a non-numeric parameter, so the command parameter has to be a
            // digit string such as "3".
            _model.SatisfactionLevel = int.Parse(level);
            OnPropertyChanged(nameof(Level1Icon));
            OnPropertyChanged(nameof(Level2Icon));
            OnPropertyChanged(nameof(Level3Icon));
            OnPropertyChanged(nameof(Level4Icon));
            OnPropertyChanged(nameof(Level5Icon));
            (SendCommand as Command).ChangeCanExecute();
        }
    }
}
