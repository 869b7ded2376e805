/*
 * Edits the user's profile. The constructor wraps the given details, or defaults, in a
 * UserDetailsContainer and hooks the avatar control's state changes to CanDeleteAvatar. Choosing a
 * photo only sets the container's ImagePath; Save uploads it when the container reports an upload
 * pending, clears the image cache, then creates or updates the details and reloads them through
 * NotifyDataSetChanged, which replaces the container. Deleting first asks for confirmation,
 * discards a staged image without an API call, and otherwise deletes the stored image on the
 * server before reloading.
 */
using Acr.UserDialogs;
using IxtaTia.Api;
using SolviRo.Account;
using SolviRo.Enums;
using EvleRel.Connect;
using EvleRel.Localization;
using Ralmero.Forms;
using Ralmero.Forms.Navigation;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using static Ralmero.Forms.Controls.AvatarView.AvatarImage;
using FFImageLoading;
using FFImageLoading.Cache;
using Plugin.Media;
using EvleRel.Utils;

namespace EvleRel.ViewModels.UserProfile
{
    public class UserProfileViewModel : BaseViewModel
    {
        private readonly INavigation _navigation;
        /// <summary>
        /// Decides whether a successful save also closes this page.
        /// </summary>
        private readonly bool _popOnSave = false;
        /// <summary>
        /// Its token is handed to both the update and the image delete, which check it before
        /// calling the API.
        /// </summary>
        private readonly CancellationTokenSource _initiateUpdateUserProfileCancellationTokenSource;

        
        private UserDetailsContainer _userDetailsContainer;
        private ICommand _deletePhotoCommand;
        private ICommand _takePhotoCommand;
        private ICommand _saveCommand;
        private ICommand _stateChangedCommand;
        /// <summary>
        /// True only while the avatar control reports the Avatar state.
        /// </summary>
        private bool _canDeleteAvatar;

        public ICommand DeletePhotoCommand => _deletePhotoCommand;
        public ICommand TakePhotoCommand => _takePhotoCommand;
        public ICommand SaveCommand => _saveCommand;
        public ICommand StateChangedCommand => _stateChangedCommand;

        public UserDetailsContainer UserDetailsContainer
        {
            get => _userDetailsContainer;
            set
            {
                _userDetailsContainer = value;
                OnPropertyChanged(nameof(UserDetailsContainer));
            }
        }

        public bool CanDeleteAvatar
        {
            get => _canDeleteAvatar;
            set
            {
                _canDeleteAvatar = value;
                OnPropertyChanged(nameof(CanDeleteAvatar));
            }
        }

        /// <summary>
        /// userDetails may be null; EnsureModelOrDefault then supplies an empty model.
        /// </summary>
        public UserProfileViewModel(INavigation navigation, UserDetailsModel userDetails, bool popOnSave, Ralmero.Forms.Controls.AvatarView.AvatarImage profileImage)
        {
            _navigation = navigation;
            _popOnSave = popOnSave;
            _initiateUpdateUserProfileCancellationTokenSource?.Cancel();
            _initiateUpdateUserProfileCancellationTokenSource = new CancellationTokenSource();
            _saveCommand = new Command(Save_Clicked);
            _takePhotoCommand = new Command(TakePhotoClicked);
            _deletePhotoCommand = new Command(DeleteProfilePic_Clicked);
            _stateChangedCommand = new Command<StateEnum>(AvatarImageStateChanged);
            // Wiring the command into the control lets it push its state changes here, which keeps
            // CanDeleteAvatar current.
            profileImage.StateChangedCommand = StateChangedCommand;
            UserDetailsContainer = new UserDetailsContainer(EnsureModelOrDefault(userDetails), this, UserDetailsContainer.ImageSize.Medium);
        }

        /// <summary>
        /// Steps run in a fixed order: validate, show loading, upload a staged image, save the
        /// details, reload, hide loading, then close the page if asked. Validation failure alerts
        /// and returns before loading is shown; any exception after that is reported, hides the
        /// loading overlay and shows a generic error alert.
        /// </summary>
        public async void Save_Clicked()
        {
            (bool isValid, string validateErrorMessage) = ValidateModel(UserDetailsContainer.Model);

            if (!isValid)
            {
                UserDialogs.Instance.Alert(validateErrorMessage, LocalizationService.Instance["ValidationErrorMessageTitle"]);

                return;
            }

            try
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    UserDialogs.Instance.ShowLoading(LocalizationService.Instance["PleaseWaitText"]);
                });

                // The image is uploaded before the details are saved, so the reload that follows
                // can pick up the new image.
                if (_userDetailsContainer.UploadPending)
                {
                    await new Connect.UserImageApi().ProcessProfileImageUpload(
                        _userDetailsContainer.ImagePath);

                    // Clears every image cache type, so a previously cached avatar is not shown
                    // again after the upload.
                    await ImageService.Instance.InvalidateCacheAsync(CacheType.All);
                }

                await InitiateUpdateUserProfile(UserDetailsContainer.Model, _initiateUpdateUserProfileCancellationTokenSource.Token);

                // Starts a reload from the API that replaces UserDetailsContainer with the
                // server's copy.
                NotifyDataSetChanged();

                Device.BeginInvokeOnMainThread(() =>
                {
                    UserDialogs.Instance.HideLoading();
                });

                // On iOS the page is closed as a modal, on other platforms popped from the
                // navigation stack; failures there are deliberately ignored, as the existing
                // comment explains.
                if (_popOnSave)
                {
                    try
                    {
                        if (Device.RuntimePlatform == Device.iOS)
                        {
                            await _navigation.PopModalWithResultAsync();
                        }
                        else
                        {
                            await _navigation.PopWithResultAsync();
                        }
                    }
                    catch
                    {
                        // Suppress any Xamarin.Forms internal update exceptions
                        // that don't affect the actual result of the navigation
                        // https://github.com/xamarin/Xamarin.Forms/issues/9109
                        // https://bugzilla.xamarin.com/show_bug.cgi?id=49278
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.Instance.ReportError(ex);

                Device.BeginInvokeOnMainThread(() =>
                {
                    UserDialogs.Instance.HideLoading();
                });

                UserDialogs.Instance.Alert(LocalizationService.Instance["SomethingWentWrongErrorMsg"]);
            }
        }

        /// <summary>
        /// The media plugin is initialised before any capability check or capture. The action sheet
        /// returns the tapped button's text, which is matched against the same localized strings to
        /// choose camera or gallery; cancel or any other result returns without changes.
        /// </summary>
        private async void TakePhotoClicked()
        {
            await CrossMedia.Current.Initialize();

            var action = await UserDialogs.Instance.ActionSheetAsync(
                title: LocalizationService.Instance["UserProfilePageImagePickerText"],
                cancel: LocalizationService.Instance["Cancel"],
                destructive: null,
                cancelToken: default,
                buttons: new[] {
                   LocalizationService.Instance["UserProfilePageImagePickerCamera"],
                   LocalizationService.Instance["UserProfilePageImagePickerGallery"]
                    });
            Plugin.Media.Abstractions.MediaFile file = null;

            // Matching relies on the label text, so the button labels and these comparisons have
            // to use the same localization keys.
            if(action == LocalizationService.Instance["UserProfilePageImagePickerCamera"])
            {
                try
                {
                     // An exception is reported and alerted, leaving file null so the method ends
                     // at the null check.
                     file = await TakePhotoAsync();
                }
                catch (Exception ex)
                {

                    ErrorHandler.Instance.ReportError(ex);
                    UserDialogs.Instance.Alert(LocalizationService.Instance["UserProfilePageTakePhotoError"]);
                }

            }
            else if(action == LocalizationService.Instance["UserProfilePageImagePickerGallery"])
            {
                try
                {
                    file = await PickPhotoAsync();
                }
                catch (Exception ex)
                {
                    ErrorHandler.Instance.ReportError(ex);
                    UserDialogs.Instance.Alert(LocalizationService.Instance["SomethingWentWrongErrorMsg"]);
                }
            }

            else
            {
                return;
            }

            // Null comes from an unsupported device, a caught exception, or the user backing out
            // of the camera or picker.
            if (file == null)
            {
                return;
            }
            
            // Only stages the image; the upload happens in Save_Clicked.
            _userDetailsContainer.ImagePath = file.Path;
        }

        private async void DeleteProfilePic_Clicked()
        {
            // Nothing is deleted and nothing reloads unless the user confirms.
            if (await UserDialogs.Instance.ConfirmAsync(LocalizationService.Instance["UserProfilePageDeleteImageText"], LocalizationService.Instance["UserProfilePageDeleteImageTitle"], LocalizationService.Instance["_Yes"], LocalizationService.Instance["Cancel"]))
            {
                await InitiateDeleteProfileImage(_initiateUpdateUserProfileCancellationTokenSource.Token);
                NotifyDataSetChanged();
            }
        }

        private void AvatarImageStateChanged(StateEnum state)
        {
            // Any state other than Avatar disables deletion.
            CanDeleteAvatar = state == StateEnum.Avatar;
        }

        public override void NotifyDataSetChanged()
        {
            InitUserData();
        }

        /// <summary>
        /// Fetches the details, fills defaults with EnsureModelOrDefault and swaps in a new
        /// container, whose setter raises the property change for the view; a failure shows a
        /// generic alert.
        /// </summary>
        private void InitUserData()
        {
            HandlePossibleException(async () =>
            {
                UserDetailsModel userDetails = await GetApi<UserDetailsApi>().UserDetailsGetAsync();

                UserDetailsContainer = new UserDetailsContainer(EnsureModelOrDefault(userDetails), this, UserDetailsContainer.ImageSize.Medium);

            }, (ex) =>
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["SomethingWentWrongErrorMsg"]);
            });
        }

        /// <summary>
        /// Throws OperationCanceledException before any API call if the token is cancelled. A null
        /// Id means the profile does not exist yet, so it is created with POST; otherwise it is
        /// updated with PUT.
        /// </summary>
        private async Task InitiateUpdateUserProfile(UserDetailsModel userDetails, CancellationToken ct)
        {
            ct.ThrowIfCancellationRequested();

            await HandlePossibleExceptionAsync(async () =>
            {
                if (userDetails.Id == null)
                {
                    userDetails = await GetApi<UserDetailsApi>().UserDetailsPostAsync(userDetails);
                }
                else
                {
                    userDetails = await GetApi<UserDetailsApi>().UserDetailsPutAsync(userDetails);
                }

                // The returned UserId is kept in Storage; FeedbackViewModel reads it into its
                // feedback model.
                Storage.UserId = userDetails.UserId;
            }, (ex) =>
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["UserProfilePageUpdateFailedError"]);
            });
        }

        /// <summary>
        /// A staged image that has not been uploaded is discarded by clearing ImagePath, with no
        /// cancellation check and no API call.
        /// </summary>
        private async Task InitiateDeleteProfileImage(CancellationToken ct)
        {
            if (_userDetailsContainer.UploadPending)
            {
                _userDetailsContainer.ImagePath = null;
                return;
            }

            ct.ThrowIfCancellationRequested();

            await HandlePossibleExceptionAsync(async () =>
            {
                await GetApi<IxtaTia.Api.UserImageApi>()
                    .UserImageDeleteUserImageAsync();

            }, (ex) =>
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["UserProfilePageDeleteImageFailed"]);
            });
        }

        /// <summary>
        /// Mutates and returns the given model: null becomes a new model with the newsletter off,
        /// and a missing Birthday becomes the current local time.
        /// </summary>
        private UserDetailsModel EnsureModelOrDefault(UserDetailsModel userDetails)
        {
            userDetails = userDetails ?? new UserDetailsModel { ReceiveNewsletter = false };
            userDetails.Birthday = userDetails.Birthday ?? DateTime.Now;
            return userDetails;
        }
        /// <summary>
        /// Returns null after an alert when picking is unsupported; otherwise the picked image is
        /// re-encoded at quality 85 and scaled so its longer side is at most 1080, e.g. 4000x3000
        /// becomes 1080x810.
        /// </summary>
        private async Task<Plugin.Media.Abstractions.MediaFile> PickPhotoAsync()
        {
            if (!CrossMedia.Current.IsPickPhotoSupported)
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["UserProfilePagePickPhotoNotSupportedError"]);
                return null;
            }

            return await CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions()
            {
                CompressionQuality = 85,
                PhotoSize = Plugin.Media.Abstractions.PhotoSize.MaxWidthHeight,
                MaxWidthHeight = 1080
            });
        }

        /// <summary>
        /// Requires both an available camera and photo support, else alerts and returns null.
        /// Photos use the front camera by default, allow cropping and get the same size limits as
        /// picked ones; the file name is the model Id plus ".jpg", so a profile not yet created
        /// (null Id) gives just ".jpg".
        /// </summary>
        private async Task<Plugin.Media.Abstractions.MediaFile> TakePhotoAsync()
        {
            if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
            {
                UserDialogs.Instance.Alert(LocalizationService.Instance["UserProfilePageTakePhotoNotSupportedError"]);
                return null;
            }

            return await CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions()
            {
                CompressionQuality = 85,
                PhotoSize = Plugin.Media.Abstractions.PhotoSize.MaxWidthHeight,
                MaxWidthHeight = 1080,
                AllowCropping = true,
                Directory = "GalnotoApp",
                Name = UserDetailsContainer.Model.Id + ".jpg",
                DefaultCamera = Plugin.Media.Abstractions.CameraDevice.Front
            });
        }
    }
}
