/*
 * Lets the user attach a photo to a food item by taking one with the camera or picking one from
 * the gallery, previews it, then uploads it and saves the item. A chosen local file path is held
 * in _imageUrl and overrides the item's own image URL until it is discarded. UploadPending stays
 * true for as long as such a path is held. Save uploads that file, stores the returned image id on
 * the model, and sends an edit to the API only for items that already have an Id, then calls
 * Finish. Finish returns the model to the previous page for items without an Id and simply pops
 * the page for the rest.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using IxtaTia.Api;
using SolviRo.Foodmanager;
using EvleRel.Connect;
using EvleRel.Utils;
using EvleRel.ViewModels;
using Ralmero.Forms.Helpers;
using Ralmero.Forms.Navigation;
using Foodmanager.Localization;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.Foods
{
    public class ImageViewModel : BaseViewModel
    {
        private readonly INavigation _navigation;

        private string _imageUrl;
        private FoodItemContainer _foodItem;

        private readonly ICommand _skipCommand;
        private readonly ICommand _takePhotoCommand;
        private readonly ICommand _pickPhotoCommand;
        private readonly ICommand _discardCommand;
        private readonly ICommand _saveCommand;

        public bool UploadPending => _imageUrl != null;
        /// <summary>
        /// True for a pending local photo or for an image the item already had.
        /// </summary>
        public bool HasImage => UploadPending || (_foodItem?.HasImage ?? false);

        public string ImageUrl
        {
            // Falls back to the item's own URL, so after Discard the preview shows the stored
            // image again.
            get => _imageUrl ?? _foodItem?.ImageUrl;
            set
            {
                _imageUrl = value;
                OnPropertyChanged();
                // HasImage and UploadPending derive from _imageUrl, so their bindings are told to
                // refresh too.
                OnPropertyChanged(nameof(HasImage));
                OnPropertyChanged(nameof(UploadPending));
            }
        }

        public FoodItemContainer FoodItem
        {
            get
            {
                return _foodItem;
            }
            set
            {
                _foodItem = value;
                OnPropertyChanged();
                // ImageUrl and HasImage also depend on the item, so all dependents are refreshed.
                OnPropertyChanged(nameof(ImageUrl));
                OnPropertyChanged(nameof(HasImage));
                OnPropertyChanged(nameof(UploadPending));
            }
        }

        public ICommand SkipCommand => _skipCommand;
        public ICommand TakePhotoCommand => _takePhotoCommand;
        public ICommand PickPhotoCommand => _pickPhotoCommand;
        public ICommand DiscardCommand => _discardCommand;
        public ICommand SaveCommand => _saveCommand;

        public ImageViewModel(INavigation navigation, FoodItemModel foodItem)
        {
            _navigation = navigation;

            // A null argument is replaced so that later code can read _foodItem.Model without null
            // checks.
            foodItem = foodItem ?? new FoodItemModel();

            FoodItem = new FoodItemContainer(foodItem, null, FoodItemContainer.ImageSize.Large);

            _takePhotoCommand = new Command(() => SelectImage(ImageSource.Camera));
            _pickPhotoCommand = new Command(() => SelectImage(ImageSource.Gallery));
            _skipCommand = new Command(Finish);
            _discardCommand = new Command(Discard);
            _saveCommand = new Command(Save);
        }

        private async void Finish()
        {
            // An item whose Id is still the default value has not been stored, so the model is
            // passed back with the pop for the caller to handle.
            if (_foodItem.Model.Id == default)
            {
                await _navigation.PopWithResultAsync(_foodItem.Model);
                return;
            }

            try
            {
                await _navigation.PopAsync();
            }
            catch
            {
            }
        }

        private async void Save()
        {
            // Upload errors are caught inside InvokeImageUpload and show an alert, and in that
            // case null comes back.
            var imageId = await InvokeImageUpload();

            // A failed or skipped upload keeps the earlier ImageId.
            _foodItem.Model.ImageId = imageId ?? _foodItem.Model.ImageId;

            // Only stored items are edited here; an unstored item reaches its caller through
            // Finish.
            if (_foodItem.Model.Id != default)
            {
                await HandlePossibleExceptionAsync(() => GetApi<FoodItemApi>().FoodItemEditFoodItemAsync(_foodItem.Model.Id, _foodItem.Model),
                    ex => UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg));
            }

            // Reached once the edit call has returned, after its error handler has shown its
            // alert.
            Finish();
        }

        private void Discard()
        {
            ImageUrl = null;
        }

        private async Task<Guid?> InvokeImageUpload()
        {
            // Stays null unless the upload returns an id.
            Guid? imageId = null;

            UserDialogs.Instance.ShowLoading(AppResources.PleaseWaitText);
            try
            {
                imageId = await new FoodImageApi().ProcessFoodImageUpload(_imageUrl);
            }
            catch (System.Exception)
            {
                UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg);
            }
            // The catch does not rethrow, so the loading overlay is hidden after both success and
            // failure.
            UserDialogs.Instance.HideLoading();

            return imageId;
        }

        /// <summary>
        /// Inside this class ImageSource names the nested enum, not Xamarin.Forms.ImageSource. Both
        /// branches follow the same steps: permission check, media initialisation, capture or pick,
        /// then store the file path. Only the permission, hint texts and acquisition method differ.
        /// </summary>
        private async void SelectImage(ImageSource source)
        {
            switch (source)
            {
                case ImageSource.Camera:
                    await PermissionManager.CheckPermission
                    (
                        Permission.Camera,
                        AppResources.PermissionCameraHint,
                        AppResources.PermissionCameraSystemHint,
                        async () =>
                        {
                            // The media plugin is initialised before any camera or gallery call.
                            await CrossMedia.Current.Initialize();

                            MediaFile file = null;
                            try
                            {
                                file = await TakeImageAsync();
                            }
                            catch (System.Exception)
                            {
                                UserDialogs.Instance.Alert(AppResources.EditTakePhotoErrorMessage);
                            }

                            // Null means the user backed out or the attempt failed; in either case
                            // any pending photo is kept.
                            if (file == null)
                                return;

                            // Storing the path marks the photo as pending upload and updates the
                            // preview.
                            ImageUrl = file.Path;
                        }
                    );

                    break;

                case ImageSource.Gallery:
                    await PermissionManager.CheckPermission
                    (
                        Permission.Storage,
                        AppResources.PermissionStorageHint,
                        AppResources.PermissionStorageSystemHint,
                        async () =>
                        {
                            await CrossMedia.Current.Initialize();

                            MediaFile file = null;
                            try
                            {
                                file = await PickImageAsync();
                            }
                            catch (System.Exception)
                            {
                                UserDialogs.Instance.Alert(AppResources.EditTakePhotoErrorMessage);
                            }

                            if (file == null)
                                return;

                            ImageUrl = file.Path;
                        }
                    );

                    break;
            }
        }

        private async Task<MediaFile> PickImageAsync()
        {
            // Images are scaled so the longer side is at most 1080 pixels, keeping the aspect
            // ratio. For example, 4000×3000 becomes 1080×810, saved as JPEG at quality 85.
            return await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
            {
                CompressionQuality = 85,
                PhotoSize = PhotoSize.MaxWidthHeight,
                MaxWidthHeight = 1080
            });
        }

        private async Task<MediaFile> TakeImageAsync()
        {
            // An alert is shown and null is returned before TakePhotoAsync is tried when there is
            // no usable camera.
            if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
            {
                UserDialogs.Instance.Alert(AppResources.EditTakePhotoErrorMessage);
                return null;
            }

            // Uses the same size and quality limits as picking, and also allows cropping. The file
            // name is built from the item's Id.
            return await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
            {
                CompressionQuality = 85,
                PhotoSize = PhotoSize.MaxWidthHeight,
                MaxWidthHeight = 1080,
                AllowCropping = true,
                Directory = "Foodmanager",
                Name = $"{_foodItem.Model.Id}.jpg"
            });
        }

        /// <summary>
        /// Chooses which acquisition path SelectImage takes.
        /// </summary>
        private enum ImageSource
        {
            Camera,
            Gallery
        }
    }
}
