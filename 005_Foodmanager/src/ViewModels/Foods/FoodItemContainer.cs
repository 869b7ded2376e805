/*
 * Wraps one food item model for lists and detail views. It turns the model's dates, amounts,
 * vacuum flag and code into label strings, and builds a sized image URL with a placeholder
 * fallback. Select and share hand the container back to the owning view model. Delete confirms
 * with the user, calls the food item API and then asks that view model to refresh. The category
 * mapping loads asynchronously after construction through a mapper shared by every container.
 */
using System;
using System.Windows.Input;
using Acr.UserDialogs;
using IxtaTia.Api;
using EvleRel.Connect;
using EvleRel.ViewModels;
using Ralmero.Forms;
using Foodmanager.Localization;
using Foodmanager.Mapping;
using Foodmanager.Mapping.Extensions;
using Foodmanager.Mapping.Models;
using Xamarin.Forms;
using FoodItemModel = SolviRo.Foodmanager.FoodItemModel;

namespace Foodmanager.ViewModels.Foods
{
    public class FoodItemContainer : PermissionBaseContainer<FoodItemModel, FoodItemBaseViewModel>
    {
        public override int? AuthorizationLevelValue => Model?.ControlLevel;
        public override bool? IsOwnedByMe => Model?.IsOwnedByMe;
        public bool CanUploadImage => HasImage && CanUse;
        public bool HasImage => Model.ImageId != Guid.Empty;

        /// <summary>
        /// The chosen ImageSize's numeric value is appended as the width. The default Medium gives
        /// "&amp;width=800" and Mini gives "&amp;width=512". Without an image id the URL is null.
        /// </summary>
        public string ImageUrl => HasImage ? $"{Model.ImageUri}&width={(int)_imageSize}" : null;

        /// <summary>
        /// When ImageUrl is null, the "foodImagePlaceholder" application resource is used;
        /// otherwise the URL string converts implicitly to an ImageSource.
        /// </summary>
        public ImageSource ImageUrlFallback => ImageUrl ?? (ImageSource)Application.Current.Resources["foodImagePlaceholder"];

        /// <summary>
        /// Static, so one mapper is shared by all containers. It is built from the view model of
        /// the first container constructed and reused afterwards, even by containers of other view
        /// models.
        /// </summary>
        private static FoodCategoryMapper _mapper;
        private FoodCategoryModelEx _typeModel;
        private ImageSize _imageSize;

        public FoodCategoryModelEx TypeModel
        {
            get => _typeModel;
            set
            {
                _typeModel = value;
                OnPropertyChanged(nameof(TypeModel));
            }
        }

        public string LabeledAmount => LabeledWeight + " / " + LabeledServings;

        /// <summary>
        /// Only an exact zero shows "-"; other values get the localized unit. LabeledAmount joins
        /// this with LabeledServings as "weight / servings".
        /// </summary>
        public string LabeledWeight => Model?.WeightInGrams == 0 ? "-" : $"{Model.WeightInGrams} {AppResources.UnitFoodItemAmount}";

        public string LabeledServings => Model?.Servings == 0 ? "-" : $"{Model.Servings} {AppResources.UnitFoodItemServings}";

        public string LabeledFridgeAndTray => Model.FridgeName + " / " + Model.FridgeTrayName;

        public string FormattedName => Model?.FoodItemDetails == null ? "-" : Model?.FoodItemDetails;
        /// <summary>
        /// A DateTime left at its default counts as unset and shows "-"; otherwise the current
        /// culture's short date pattern "d" is used.
        /// </summary>
        public string FormattedRememberDate => Model?.RememberDate == default(DateTime) ? "-" : Model?.RememberDate.ToString("d");
        public string FormattedPackageDate => Model?.PackageDate == default(DateTime) ? "-" : Model?.PackageDate.ToString("d");
        public string FormattedEatingDate => Model?.EatingDate == default(DateTime) ? "-" : Model?.EatingDate.ToString("d");
        public string FormattedVacuum => !Model.IsVacuum ? AppResources._No : AppResources._Yes;
        public string FormattedCode => string.IsNullOrEmpty(Model?.FoodItemCode) ? "-" : Model?.FoodItemCode;
        public string FormattedNotes => Model?.AdditionalDescription == null ? "-" : Model?.AdditionalDescription;

        public string Servings
        {
            get => Model.Servings?.ToString();
            set
            {
                // Parsed with the current culture: "2.5" stores 2.5, while empty or non-numeric
                // text sets the value to null rather than keeping the old one.
                if (double.TryParse(value, out var servings))
                {
                    Model.Servings = servings;
                    return;
                }

                Model.Servings = null;
            }
        }

        public string WeightInGrams
        {
            get => Model.WeightInGrams?.ToString();
            set
            {
                // Only whole numbers pass: "250" stores 250, but "250.5" or empty text stores
                // null.
                if (int.TryParse(value, out var weightInGrams))
                {
                    Model.WeightInGrams = weightInGrams;
                    return;
                }

                Model.WeightInGrams = null;
            }
        }

        public ICommand SelectItemCommand => _selectItemCommand;
        public ICommand ShareItemCommand => _shareItemCommand;
        public ICommand DeleteItemCommand => _deleteItemCommand;
        private readonly ICommand _selectItemCommand;
        private readonly ICommand _shareItemCommand;
        private readonly ICommand _deleteItemCommand;

        public enum ImageSize
        {
            Large = 1080,
            Medium = 800,
            Small = 640,
            Mini = 512
        }

        public FoodItemContainer(FoodItemModel model, FoodItemBaseViewModel viewModel = null, ImageSize imageSize = ImageSize.Medium) : base(model, viewModel)
        {
            _imageSize = imageSize;

            OnPropertyChanged(nameof(CanUploadImage));
            OnPropertyChanged(nameof(HasImage));
            OnPropertyChanged(nameof(ImageUrl));
            OnPropertyChanged(nameof(ImageUrlFallback));
            OnPropertyChanged(nameof(LabeledWeight));
            OnPropertyChanged(nameof(LabeledServings));
            OnPropertyChanged(nameof(LabeledAmount));
            OnPropertyChanged(nameof(LabeledFridgeAndTray));
            OnPropertyChanged(nameof(FormattedRememberDate));
            OnPropertyChanged(nameof(FormattedEatingDate));
            OnPropertyChanged(nameof(FormattedPackageDate));
            OnPropertyChanged(nameof(FormattedVacuum));
            OnPropertyChanged(nameof(FormattedCode));

            _selectItemCommand = new Command(ItemSelected);
            // The lambda reads IsOwnedByMe from the model captured here, not from the Model
            // property.
            _shareItemCommand = new Command(ShareItem, () => model.IsOwnedByMe);
            _deleteItemCommand = new Command(DeleteItem, () => CanUse);

            if (_mapper == null) _mapper = new FoodCategoryMapper(viewModel);
            LoadMappedType();
        }

        private async void LoadMappedType()
        {
            // An empty category model is assigned first so TypeModel is not null while the lookup
            // awaits. Because the method is async void, the constructor returns before the mapped
            // result replaces it.
            TypeModel = new FoodCategoryModelEx();
            TypeModel = await Model.GetCategoryMap(_mapper);
        }

        private void ItemSelected() => ViewModel?.SelectFoodItem(this);
        
        private void ShareItem() => ViewModel?.ShareFoodItem(this);

        private async void DeleteItem()
        {
            var confirm = await UserDialogs.Instance.ConfirmAsync(AppResources.ConfirmRemoveFoodMessage, AppResources.PleaseConfirm, AppResources._Yes, AppResources._No);
            if (!confirm) return;

            await ErrorHandler.Instance.HandlePossibleExceptionAsync(async () =>
            {
                await ApiFactory.Instance.GetApi<FoodItemApi>().FoodItemTakeFoodItemAsync(Model.Id);
            }, (ex) =>
            {
                UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg);
            });

            // ListViewModel reloads on this call only when its _shouldReload flag is set.
            ViewModel?.NotifyDataSetChanged();
        }
    }
}
