using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using IxtaTia.Api;
using SolviRo.Common;
using SolviRo.Foodmanager;
using SolviRo.Utility;
using EvleRel.Utils;
using EvleRel.ViewModels;
using Ralmero.Forms.Controls.CodeView;
using Ralmero.Forms.Helpers;
using Ralmero.Forms.Navigation;
using Foodmanager.Localization;
using Foodmanager.Mapping;
using Foodmanager.Mapping.Models;
using Foodmanager.Views.Foods;
using Newtonsoft.Json;
using Plugin.Media.Abstractions;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.Foods
{
    /// <summary>
    /// View model for the page 
    /// <see cref="Foodmanager.Views.Foods.EditPage"/>.
    /// </summary>
    public class EditViewModel : BaseViewModel,
        IPushForResultListener
    {
        public const string SelectOrTakeImage = "SelectOrTakeImage";
        public const string ScanForQrCode = "ScanForQrCode";
        public const string ScanForEanCode = "ScanForEanCode";
        public const string PickFridgeTray = "PickFridgeTray";
        public const string SearchForItemToClone = "SearchForItemToClone";
        public const string SelectPropertiesToClone = "SelectPropertiesToClone";
        readonly INavigation _navigation;
        FoodItemContainer _foodItemContainer;
        readonly CodeView _codeView;
        FridgeAndTrayInformationModel _selectedFridgeAndTray;
        readonly FoodCategoryMapper _categoryMapper;

        /// <summary>
        /// The food item to edit.
        /// </summary>
        public FoodItemContainer FoodItem
        {
            get { return _foodItemContainer; }
            set
            {
                _foodItemContainer = value;
                OnPropertyChanged(nameof(FoodItem));
            }
        }

        /// <summary>
        /// The fridge and fridge tray to select.
        /// </summary>
        public FridgeAndTrayInformationModel SelectedFridgeAndTray
        {
            get { return _selectedFridgeAndTray; }
            set
            {
                // Compared against the model's stored tray id rather than the previous selection,
                // so setting a tray equal to the stored one (for example when an existing item is
                // loaded) does not trigger new date proposals, and clearing the selection to null
                // counts as a change.
                var hasChanged = FoodItem.Model.FridgeTrayId != value?.TrayId;
                _selectedFridgeAndTray = value;
                OnPropertyChanged(nameof(SelectedFridgeAndTray));

                // Proposals are requested only when the tray differs; HandleDateProposals itself
                // returns early when no tray is selected.
                if (hasChanged)
                    HandlePossibleException(HandleDateProposals);
            }
        }

        /// <summary>
        /// The responsive property for <see cref="FoodItemModel.PackageDate"/>.
        /// That should only can handled by us and not by any binding.
        /// Use this when setting a bindable <see cref="DatePicker"/> in
        /// the same view as for input.
        /// </summary>
        public DateTime ResponsivePackageDate
        {
            get => FoodItem.Model.PackageDate;
            set
            {
                // Checked before writing so that re-assigning the same date from the DatePicker
                // binding does not overwrite eating and reminder dates the user may have edited.
                var packageDateHasChanged = FoodItem.Model.PackageDate != value;
                FoodItem.Model.PackageDate = value;
                if (packageDateHasChanged) HandlePossibleException(HandleDateProposals);
            }
        }

        /// <summary>
        /// The responsive property for <see cref="FoodItemModel.IsVacuum"/>.
        /// That should only get handled by us and not by any binding.
        /// Use this when setting a bindable <see cref="Switch"/> in
        /// the same view as for input.
        /// </summary>
        public bool ResponsiveIsVacuum
        {
            get => FoodItem.Model.IsVacuum;
            set
            {
                // Same rule as the package date: proposals are refreshed only on a real toggle of
                // the vacuum switch.
                var isVacuumHasChanged = FoodItem.Model.IsVacuum != value;
                FoodItem.Model.IsVacuum = value;
                if (isVacuumHasChanged) HandlePossibleException(HandleDateProposals);
            }
        }

        /// <summary>
        /// Whether create or edit mode should be used.
        /// </summary>
        public bool IsCreateMode { get; private set; }

        #region Commands

        /// <summary>
        /// Command for cloning a <see cref="FoodItemModel"/> from db.
        /// </summary>
        public ICommand CloneCommand { get; }

        /// <summary>
        /// Command for saving a <see cref="FoodItemModel"/> to db.
        /// </summary>
        public ICommand SaveCommand { get; }

        /// <summary>
        /// Command for aborting.
        /// </summary>
        public ICommand AbortCommand { get; }

        /// <summary>
        /// Command for picking a <see cref="FridgeAndTrayInformationModel"/>.
        /// </summary>
        public ICommand PickFridgeTrayCommand { get; }

        /// <summary>
        /// Command for picking a <see cref="FoodItemModel.FoodCategoryId"/>.
        /// </summary>
        public ICommand PickCategoryCommand { get; }

        /// <summary>
        /// Command for refreshing the code.
        /// </summary>
        public ICommand CodeRefreshCommand { get; }

        /// <summary>
        /// Command for displaying the code information.
        /// </summary>
        public ICommand CodeInfoCommand { get; }

        /// <summary>
        /// Command for selecting a image.
        /// </summary>
        public ICommand SelectImageCommand { get; }

        /// <summary>
        /// Command for scanning a qr-code.
        /// </summary>
        public ICommand ScanQrCodeCommand { get; }

        /// <summary>
        /// Command for scanning for ean products.
        /// </summary>
        public ICommand ScanEanCodeCommand { get; }

        #endregion

        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="EditViewModel"/> class.
        /// </summary>
        /// <param name="navigation">Navigation context.</param>
        /// <param name="foodItem">The food item to edit.</param>
        /// <param name="codeView">A text box to display the code.</param>
        public EditViewModel(INavigation navigation,
            FoodItemModel foodItem, CodeView codeView)
        {
            // A null item means a new one is being created; IsCreateMode is set only here and
            // never reset.
            if (foodItem == null)
            {
                foodItem = new FoodItemModel();
                IsCreateMode = true;
            }

            // Zero is treated as unset, so a stored item with zero servings or zero weight is
            // shown with the defaults of 1 serving and 200 grams instead.
            foodItem.Servings = foodItem.Servings == 0
                ? 1
                : foodItem.Servings;
            foodItem.WeightInGrams = foodItem.WeightInGrams == 0
                ? 200
                : foodItem.WeightInGrams;
            // DateTime default (year 1) marks an unset date; all three dates fall back to the
            // current date and time, not to midnight.
            foodItem.PackageDate = foodItem.PackageDate != default
                ? foodItem.PackageDate
                : DateTime.Now;
            foodItem.RememberDate = foodItem.RememberDate != default
                ? foodItem.RememberDate
                : DateTime.Now;
            foodItem.EatingDate = foodItem.EatingDate != default
                ? foodItem.EatingDate
                : DateTime.Now;
            // An empty category id is replaced with this fixed category id so the category is
            // never empty when the page opens.
            foodItem.FoodCategoryId = foodItem.FoodCategoryId != default
                ? foodItem.FoodCategoryId
                : new Guid("524DF7C4-DB4A-41F5-9832-CB0C474128A4");

            _categoryMapper = new FoodCategoryMapper(this);
            _navigation = navigation;
            _foodItemContainer = new FoodItemContainer(foodItem);
            _codeView = codeView;
            SaveCommand = new Command(UpdateData);
            AbortCommand = new Command(Finish);
            PickCategoryCommand = new Command(PickCategory);
            PickFridgeTrayCommand = new Command(PickFridgeAndTray);
            CodeRefreshCommand = new Command(RefreshCode);
            CodeInfoCommand = new Command(DisplayCodeInfo);
            SelectImageCommand = new Command(SelectImage);
            ScanQrCodeCommand = new Command(ScanQrCode);
            ScanEanCodeCommand = new Command(ScanEanCode);
            CloneCommand = new Command(Clone);
        }

        /// <summary>
        /// Called when view is about to be shown.
        /// </summary>
        public override void OnAppearing()
        {
            base.OnAppearing();

            // The title follows the stored id rather than IsCreateMode, so an item passed in
            // without an id is also shown as new.
            Title = FoodItem.Model.Id == default
                ? AppResources.AddFoodPageTitle
                : AppResources.EditFoodPageTitle;

            LoadData();
        }

        /// <summary>
        /// Finishes the dialog.
        /// </summary>
        public async void Finish()
        {
            // A new item pops to the root and then pops once more; each call is wrapped on its own
            // so a failure in the first still lets the second run, and navigation errors are
            // swallowed.
            if (FoodItem.Model.Id == default)
            {
                try { await _navigation.PopToRootAsync(); }
                catch { }
                try { await _navigation.PopAsync(); }
                catch { }
            }
            else
            {
                try { await _navigation.PopAsync(); }
                catch { }
            }
        }

        private async void PickCategory()
        {
            // Only valid food categories are offered; the selection is matched back by display
            // name, so the first category with that name wins if names repeat.
            var categories = (await _categoryMapper.GetMappingModelsAsync())
                .Where(x => x.IsValidFoodCategory)
                .ToList();
            var selected = await UserDialogs.Instance.ActionSheetAsync(
                null, AppResources.Cancel, null,
                null, categories.Select(x => x.Name).ToArray());

            // Cancelling returns the cancel text or null, which matches no category, so the
            // current category stays.
            if (categories.Any(x => x.Name == selected))
            {
                FoodItem.Model.FoodCategoryId = categories.First(x => x.Name == selected).Id;
                // The container is rebuilt around the same model so bindings that read from it
                // pick up the new category.
                _foodItemContainer = new FoodItemContainer(FoodItem.Model);
                OnPropertyChanged(nameof(FoodItem));
            }
        }

        private async void PickFridgeAndTray()
        {
            await _navigation.PushForResultAsync(this, new FridgeTrayPickerPage(
                new FridgeTrayPickerViewModel.FridgeTrayConfig
                {
                    FridgeTray = _selectedFridgeAndTray
                }), PickFridgeTray);
        }

        private async void SelectImage()
        {
            await _navigation.PushForResultAsync(
                this, new ImagePage(FoodItem.Model), SelectOrTakeImage);
        }

        private async void ScanQrCode()
        {
            // The scanner page is pushed only from the callback, which runs once camera permission
            // is available.
            await PermissionManager.CheckPermission(
                Plugin.Permissions.Abstractions.Permission.Camera,
                AppResources.PermissionCameraHint,
                AppResources.PermissionCameraSystemHint, async () =>
                {
                    await _navigation.PushForResultAsync(
                        this, new FoodCodeScannerPage(true), ScanForQrCode);
                });
        }

        private async void ScanEanCode()
        {
            await PermissionManager.CheckPermission(
                Plugin.Permissions.Abstractions.Permission.Camera,
                AppResources.PermissionCameraHint,
                AppResources.PermissionCameraSystemHint, async () =>
                {
                    // The EAN scanner receives the current model; its result replaces the whole
                    // item in OnNavigationResult.
                    await _navigation.PushForResultAsync(
                        this, new EanScannerPage(FoodItem.Model), ScanForEanCode);
                });
        }

        /// <summary>
        /// Handles the results from pages we pushed.
        /// </summary>
        public async void OnNavigationResult(string message, object result)
        {
            switch (message)
            {
                // An image result without an image id is ignored, so cancelling the image page
                // keeps the current item.
                case SelectOrTakeImage when result is FoodItemModel model 
                                            && model.ImageId != Guid.Empty:
                    model.ImageUri = ImageUrlHelper.GetFoodItemImageUrl(model.ImageId);
                    _foodItemContainer = new FoodItemContainer(model);
                    OnPropertyChanged(nameof(FoodItem));
                    break;
                case ScanForQrCode when result is QrCodeScanModel scanModel:
                    var categories = (await _categoryMapper.GetMappingModelsAsync())
                        .Where(x => x.IsValidFoodCategory)
                        .ToList();
                    // A scanned category that is unknown or not a valid food category leaves the
                    // current category in place, while the scanned food code is always taken over.
                    if (categories.Any(x => x.CategoryId == scanModel.CategoryId))
                        FoodItem.Model.FoodCategoryId = categories
                            .First(x => x.CategoryId == scanModel.CategoryId).Id;

                    FoodItem.Model.FoodItemCode = scanModel.FoodCode;
                    _foodItemContainer = new FoodItemContainer(FoodItem.Model);
                    OnPropertyChanged(nameof(FoodItem));
                    break;
                case ScanForEanCode when result is FoodItemModel model:
                    // The result of the EAN scan replaces the item, but the food code already
                    // entered is kept.
                    model.FoodItemCode = FoodItem.Model.FoodItemCode;
                    _foodItemContainer = new FoodItemContainer(model);
                    OnPropertyChanged(nameof(FoodItem));
                    break;
                case PickFridgeTray when result is FridgeTrayPickerViewModel.FridgeTrayConfig config:
                    // Goes through the property setter so a changed tray triggers new date
                    // proposals.
                    SelectedFridgeAndTray = config.FridgeTray;
                    break;
                case SearchForItemToClone when result is FoodItemModel model:
                    // Cloning is a two-step flow: the found item is handed to the clone page,
                    // whose result arrives as SelectPropertiesToClone.
                    await _navigation.PushForResultAsync(this,
                        new Views.Foods.ClonePage(model), SelectPropertiesToClone);
                    break;
                case SelectPropertiesToClone when result is FoodItemModel clonedItem:
                    // The backing field is set without notification; a single FoodItem
                    // notification is raised once all dates are settled.
                    _foodItemContainer = new FoodItemContainer(clonedItem);

                    // The tray is resolved from the server before the dates, because the setter
                    // and the proposals below depend on the selected tray's stars.
                    if (clonedItem.FridgeTrayId != default)
                        await HandlePossibleExceptionAsync(
                            async () => SelectedFridgeAndTray 
                                        = await HandleFridgeAndTrayAfterCloning(clonedItem));

                    // Proposals are requested only when something that drives them was copied and
                    // neither eating nor reminder date was copied, so copied dates are never
                    // overwritten. Decided here, since the clone is the edited model and gets its
                    // unset dates filled in below.
                    var proposeDates = (clonedItem.PackageDate != default
                        || clonedItem.IsVacuum
                        || clonedItem.FridgeTrayId != default)
                        && clonedItem.EatingDate == default && clonedItem.RememberDate == default;

                    // Dates not copied from the source item fall back to today at midnight, unlike
                    // the constructor, which uses the current time.
                    FoodItem.Model.EatingDate = clonedItem.EatingDate == default
                        ? DateTime.Today
                        : clonedItem.EatingDate;
                    FoodItem.Model.RememberDate = clonedItem.RememberDate == default
                        ? DateTime.Today
                        : clonedItem.RememberDate;
                    FoodItem.Model.PackageDate = clonedItem.PackageDate == default
                        ? DateTime.Today
                        : clonedItem.PackageDate;

                    if (proposeDates)
                        await HandlePossibleExceptionAsync(HandleDateProposals);

                    OnPropertyChanged(nameof(ResponsivePackageDate));
                    OnPropertyChanged(nameof(ResponsiveIsVacuum));
                    OnPropertyChanged(nameof(FoodItem));
                    break;
            }
        }

        async Task<FridgeAndTrayInformationModel> HandleFridgeAndTrayAfterCloning(
            FoodItemModel clonedItem)
        {
            // The tray is looked up by id to get its fridge id, name and stars; the fridge name is
            // taken from the cloned item itself.
            var tray = await GetApi<FridgeTrayApi>()
                .FridgeTrayGetFridgeTrayAsync(clonedItem.FridgeTrayId);
            return new FridgeAndTrayInformationModel(tray.FridgeId, tray.Id,
                clonedItem.FridgeName, tray.TrayName, tray.Stars);
        }

        /// <summary>
        /// This should be called if data within a page changes. The model
        /// should be updated internally.
        /// </summary>
        public override void NotifyDataSetChanged()
        {
            LoadData();
        }

        private void LoadData()
        {
            // Any failure while loading shows a generic alert instead of the item data.
            HandlePossibleException(async () => await HandleModelUpdates(),
                ex =>
                {
                    UserDialogs.Instance.Alert(
                        AppResources.SomethingWentWrongErrorMsg);
                });
        }

        async Task HandleModelUpdates()
        {
            // Only stored items are loaded from the server, and only until their tray is known, so
            // coming back from a picker or scanner keeps the user's edits; a new item keeps its
            // local defaults.
            if (FoodItem.Model.Id != default && SelectedFridgeAndTray == null)
            {
                var food = await GetApi<FoodItemApi>()
                    .FoodItemGetFoodItemAsync(FoodItem.Model.Id);
                FoodItem = new FoodItemContainer(food);

                // The tray is looked up only once, so a tray the user has already picked is not
                // replaced by the stored one on later reloads.
                if (SelectedFridgeAndTray == null)
                {
                    var infos = await GetApi<FridgeTrayApi>()
                        .FridgeTrayGetUseableTraysAsync();
                    // First throws if the stored tray is not among the usable trays; the handler
                    // then shows the generic error alert.
                    SelectedFridgeAndTray = infos.Where(
                            x => x.TrayId == food.FridgeTrayId)
                        .First();
                }
            }
        }

        /// <summary>
        /// Handles the update of date proposals.
        /// </summary>
        async Task HandleDateProposals()
        {
            //Do some minimal validation first
            if (FoodItem.Model.IsDue || FoodItem.Model.IsOverdue)
                return;
            // No proposal can be made without a package date and a tray, because the match below
            // needs the tray's stars.
            if (FoodItem.Model.PackageDate == default
                || _selectedFridgeAndTray == null)
                return;

            //Get all the proposals for the package date and food-category
            var proposals = await GetApi<FoodManagerDateProposalApi>()
                .FoodManagerDateProposalGetProposalsAsync(
                    FoodItem.Model.PackageDate,
                    FoodItem.Model.FoodCategoryId);

            //Search the proposal for the current fridge tray and vacuum state
            var proposal = proposals.First(x =>
                x.FridgeTrayStars == _selectedFridgeAndTray.TrayStars
                && x.IsVacuum == FoodItem.Model.IsVacuum);

            //Set the proposals
            FoodItem.Model.RememberDate = proposal.RememberDate;
            // Both dates are overwritten on each call, replacing any manual edits.
            FoodItem.Model.EatingDate = proposal.EatingProposalDate;
            OnPropertyChanged(nameof(FoodItem));
        }

        /// <summary>
        /// Validate the given <see cref="FoodItemModel"/>.
        /// </summary>
        /// <param name="model">The <see cref="FoodItemModel"/>
        /// to validate.</param>
        protected async Task<(bool, string)> ValidateModel(
            FoodItemModel model)
        {
            //First do client side validation
            (bool valid, string message)
                = new ModelValidator().ValidateModel(model);

            //When everything is fine do some server side validations.
            if (valid)
            {
                //Server side validation whether the food code is already in use.
                await HandlePossibleExceptionAsync(async () =>
                {
                    // The item's own id is passed so an existing item is not reported as clashing
                    // with its own code.
                    var isAlreadyUsed =
                        await GetApi<FoodCodeApi>()
                            .FoodCodeIsCodeAlreadyUsedAsync(model?.FoodItemCode,
                                model?.Id, model?.FoodCategoryId);
                    // A null answer from the server is read as "not in use", and the message is
                    // set even when valid, though it is then shown only on failure.
                    valid = !isAlreadyUsed.GetValueOrDefault();
                    message = AppResources.FoodCodeInUseHint;
                });
            }

            return (valid, message);
        }

        /// <summary>
        /// Update the data in the db.
        /// </summary>
        void UpdateData()
        {
            HandlePossibleException(async () =>
            {
                //Show loading indicator
                UserDialogs.Instance.ShowLoading(
                    AppResources.ProgressDialogLoadingText);

                //Set missing data
                FoodItem.Model.FoodItemCode = _codeView.Text;
                // The code is taken from the code view, which may have been edited by hand;
                // without a selected tray the empty Guid is sent and left to validation.
                FoodItem.Model.FridgeTrayId = _selectedFridgeAndTray?.TrayId 
                                              ?? Guid.Empty;

                //Validate
                (bool valid, string message) =
                    await ValidateModel(FoodItem.Model);
                // The loading indicator is hidden on this early return, since the success path
                // hides it only after saving.
                if (!valid)
                {
                    UserDialogs.Instance.Alert(
                        message,
                        AppResources.ValidationErrorMessageTitle);
                    UserDialogs.Instance.HideLoading();
                    return;
                }

                // An empty id decides between adding and editing on the server.
                if (FoodItem.Model.Id == default)
                {
                    await GetApi<FoodItemApi>()
                        .FoodItemAddFoodItemAsync(FoodItem.Model);
                }
                else
                {
                    await GetApi<FoodItemApi>()
                        .FoodItemEditFoodItemAsync(FoodItem.Model.Id, FoodItem.Model);
                }

                UserDialogs.Instance.HideLoading();
                // Finish runs only after a successful save, so a failed save keeps the page open
                // with the entered data.
                Finish();
            }, ex =>
            {
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg);
            });
        }

        private void RefreshCode()
        {
            HandlePossibleException(async () =>
            {
                //Show loading indicator
                UserDialogs.Instance.ShowLoading(
                    AppResources.ProgressDialogLoadingText);

                //Get unused code
                var unused = await GetApi<FoodCodeApi>()
                    .FoodCodeGetUnusedFoodItemCodeAsync(
                        FoodItem?.Model?.FoodCategoryId);
                // The unused code arrives as a JSON string literal and is unquoted here before
                // being shown.
                FoodItem.Model.FoodItemCode = JsonConvert
                    .DeserializeObject<string>(unused);
                _codeView.Text = FoodItem.Model.FoodItemCode;
                OnPropertyChanged(nameof(FoodItem));

                UserDialogs.Instance.HideLoading();
            }, ex =>
            {
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg);
            });
        }

        private void DisplayCodeInfo() => UserDialogs.Instance
            .Alert(AppResources.FoodItemCodeHint, AppResources.FoodItemCodeTitle);

        private async void Clone()
        {
            await _navigation.PushForResultAsync(this,
                new SearchPage(), SearchForItemToClone);
        }
    }
}
