/*
 * Drives the food list page. It loads the category strip, a fridge-or-tray hint and the user's
 * food items from the APIs, and reloads items when the category, sort, fridge filter or search
 * text changes. The sort and filter pickers are pushed for a result. While one is open, the
 * _shouldReload flag keeps OnAppearing and NotifyDataSetChanged from reloading. The reload then
 * happens when the chosen config comes back through OnNavigationResult. A new license is checked
 * once per instance and shown modally, and its answer is also handled in OnNavigationResult. Item
 * containers call back into this view model for selection, sharing and refresh.
 */
using EvleRel.Utils;
using Ralmero.Forms.Navigation;
using Foodmanager.Mapping;
using Foodmanager.Views.Foods;
using System;
using System.Linq;
using System.Windows.Input;
using Acr.UserDialogs;
using IxtaTia.Api;
using EvleRel.Connect;
using EvleRel.Localization;
using EvleRel.Router;
using EvleRel.Views.License;
using Ralmero.Forms.Persistence;
using Foodmanager.Localization;
using Plugin.Permissions.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Permissions = EvleRel.Utils.PermissionManager;


namespace Foodmanager.ViewModels.Foods
{
    public class ListViewModel : FoodItemBaseViewModel, IPushForResultListener
    {
        public ICommand AddFoodItemCommand { get; private set; }
        public ICommand ScanFoodCodeCommand { get; private set; }

        public ICommand ChangeSortCommand { get; private set; }
        public ICommand ChangeFilterCommand { get; private set; }

        private readonly FoodCategoryMapper _mapper;

        private System.Collections.Generic.List<FoodItemContainer> _foodItems;
        private System.Collections.Generic.List<FoodCategoryContainer> _categoryItems;
        private bool? _hasFridgeOrTrays;

        // Filtering / Sorting
        protected int? _categoryId;
        /// <summary>
        /// These fields, with _categoryId above, are protected so SearchViewModel's LoadData sends
        /// the same values. Each is passed to the API as is, null included.
        /// </summary>
        protected int? _sortBy;
        protected int? _sortDir;
        protected Guid? _fridgeToFilterBy;
        protected string _searchQuery;

        public System.Collections.Generic.List<FoodItemContainer> FoodItems
        {
            get => _foodItems;
            set
            {
                _foodItems = value;
                OnPropertyChanged(nameof(FoodItems));
                OnPropertyChanged(nameof(HasFoodItems));
            }
        }

        public System.Collections.Generic.List<FoodCategoryContainer> CategoryItems
        {
            get => _categoryItems;
            set
            {
                _categoryItems = value;
                OnPropertyChanged(nameof(CategoryItems));
            }
        }

        /// <summary>
        /// True only for a non-null, non-empty list. The FoodItems setter raises this change
        /// together with its own.
        /// </summary>
        public bool HasFoodItems => _foodItems != null && _foodItems.Count > 0;
        public bool? HasFridgeOrTrays
        {
            get => _hasFridgeOrTrays;
            set
            {
                _hasFridgeOrTrays = value;
                OnPropertyChanged(nameof(HasFridgeOrTrays));
            }
        }

        public int? CategoryId
        {
            get => _categoryId;
            set
            {
                _categoryId = value;
                OnPropertyChanged(nameof(CategoryId));
            }
        }

        public int? SortBy
        {
            get => _sortBy;
            set
            {
                _sortBy = value;
                OnPropertyChanged(nameof(SortBy));
            }
        }

        public int? SortDir
        {
            get => _sortDir;
            set
            {
                _sortDir = value;
                OnPropertyChanged(nameof(SortDir));
            }
        }

        public Guid? FridgeToFilterBy
        {
            get => _fridgeToFilterBy;
            set
            {
                _fridgeToFilterBy = value;
                OnPropertyChanged(nameof(FridgeToFilterBy));
            }
        }

        public string SearchQuery
        {
            get => _searchQuery;
            set
            {
                // Blank or whitespace-only text is stored as null, so an emptied search box sends
                // no query. Every assignment, even of the same text, goes through the debounced
                // reload.
                _searchQuery = !string.IsNullOrWhiteSpace(value) ? value : null;
                OnPropertyChanged(nameof(SearchQuery));
                DebouncedLoadData();
            }
        }

        private bool _isLoadingCategories;

        public bool IsLoadingCategories
        {
            get => _isLoadingCategories;
            set
            {
                _isLoadingCategories = value;
                OnPropertyChanged(nameof(IsLoadingCategories));
            }
        }

        private bool _isLoadingFoodItems;

        public bool IsLoadingFoodItems
        {
            get => _isLoadingFoodItems;
            set
            {
                _isLoadingFoodItems = value;
                OnPropertyChanged(nameof(IsLoadingFoodItems));
            }
        }

        private bool _noItemsAvailableLabelVisible;

        public bool NoItemsAvailableLabelVisible
        {
            get => _noItemsAvailableLabelVisible;
            set
            {
                _noItemsAvailableLabelVisible = value;
                OnPropertyChanged(nameof(NoItemsAvailableLabelVisible));
            }
        }

        private bool _listViewVisible;

        public bool ListViewVisible
        {
            get => _listViewVisible;
            set
            {
                _listViewVisible = value;
                OnPropertyChanged(nameof(ListViewVisible));
            }
        }

        private Action _debouncedLoadData;

        /// <summary>
        /// Created on first use and cached, so each keystroke reaches the same action that
        /// DebounceDispatcher built around LoadData with the value 500.
        /// </summary>
        public Action DebouncedLoadData => _debouncedLoadData ?? (_debouncedLoadData = new DebounceDispatcher().Debounce(LoadData, 500));

        public const string ChangeSortConfig = "ChangeSortConfig";
        public const string ChangeFilterConfig = "ChangeFilterConfig";

        /// <summary>
        /// Starts true so the first OnAppearing loads. The pickers set it false before pushing. The
        /// result handlers or the default navigation case set it back to true.
        /// </summary>
        private bool _shouldReload = true;

        /// <summary>
        /// Set as soon as the check is started, not when it finishes, so a failed or slow check is
        /// not repeated on later appearances.
        /// </summary>
        private bool _alreadyDisplayedNewLicense;

        public ListViewModel(INavigation navigation, int? selectedCategory = null) : base(navigation)
        {
            AddFoodItemCommand = new Command(AddFoodItem);
            ChangeSortCommand = new Command(OpenSortPicker);
            ScanFoodCodeCommand = new Command(ScanFoodCode);
            ChangeFilterCommand = new Command(OpenFilterPicker);

            _categoryId = selectedCategory;
            _mapper = new FoodCategoryMapper(this);
        }

        public override void OnAppearing()
        {
            base.OnAppearing();

            if (!_alreadyDisplayedNewLicense)
            {
                CheckForNewLicense();
                _alreadyDisplayedNewLicense = true;
            }
            
            // Categories and the fridge hint refresh on every appearance; food items only while
            // _shouldReload is true.
            LoadCategoryList();
            LoadFridgeOrTrayHint();

            if (_shouldReload) LoadData();
        }

        public async void OnNavigationResult(string message, object result)
        {
            switch (message)
            {
                // The when guards mean a message whose result has the wrong type is not matched
                // here and falls through to the default branch.
                case ChangeSortConfig when result is SortViewModel.SortConfig config:
                    SortSelected(config);
                    break;
                case ChangeFilterConfig when result is FilterViewModel.FilterConfig filterConfig:
                    FilterSelected(filterConfig);
                    break;
                // Logs out and routes to /Login only when the license was declined (result false)
                // and the stored "LicenseDeclinedCounter" setting parses to 3 or more. A stored
                // "2" keeps the session, while "3" ends it. An unparsable counter or an accepted
                // license also leaves the session alone.
                case "NewLicense":
                    if (result is bool value && !value &&
                        int.TryParse(Ralmero.Forms.Persistence.Settings.Get<string>("LicenseDeclinedCounter", "0"), out var counter) && counter >= 3)
                    {
                        AuthApi.Instance.Logout();
                        await ApplicationRouter.Instance.HandleUriAsync("/Login");
                    }
                    break;
                default:
                    // Back from the sort or filter page brings no result; the list reloads again.
                    _shouldReload = true;
                    base.OnNavigationResult(message, result);
                    break;
            }
        }

        public async void AddFoodItem()
        {
            // Blocked only when the hint has been loaded and is false. Null or true lets the edit
            // page open.
            if (HasFridgeOrTrays.HasValue && !HasFridgeOrTrays.Value)
            {
                UserDialogs.Instance.Alert(AppResources.AddFoodFridgeTrayHint);
                return;
            }
            
            await _navigation.PushAsync(new EditPage());
        }

        public async void ScanFoodCode()
        {
            await Permissions.CheckPermission(Permission.Camera, AppResources.PermissionCameraHint, AppResources.PermissionCameraSystemHint, async () => await _navigation.PushAsync(new FoodCodeScannerPage(false)));
        }

        public async void OpenSortPicker()
        {
            // Cleared before navigating so returning from the picker does not reload by itself.
            // The picker is prefilled with the current sort.
            _shouldReload = false;
            var sortConfig = new SortViewModel.SortConfig
            {
                SortBy = _sortBy,
                SortDir = _sortDir
            };
            await _navigation.PushForResultAsync(this, new SortPage(sortConfig), ChangeSortConfig);
        }

        public async void OpenFilterPicker()
        {
            _shouldReload = false;
            var filterConfig = new FilterViewModel.FilterConfig()
            {
                FridgeFilter = _fridgeToFilterBy,
            };
            await _navigation.PushForResultAsync(this, new FilterPage(filterConfig), ChangeFilterConfig);
        }

        public void FilterSelected(FoodCategoryContainer category)
        {
            // Every container is cleared before the chosen one is marked, so exactly one stays
            // selected. The flag is false only during this call and is left true afterwards.
            _shouldReload = false;
            foreach (var categoryItem in CategoryItems)
            {
                categoryItem.IsInSelectedState = false;
            }
            
            category.IsInSelectedState = true;
            
            CategoryId = category.Model.CategoryId;
            LoadData();
            _shouldReload = true;
        }

        /// <summary>
        /// Reached from OnNavigationResult with the picker's config. It applies the config,
        /// reloads, and re-enables reloads on appearance.
        /// </summary>
        public void SortSelected(SortViewModel.SortConfig sortConfig)
        {
            SortBy = sortConfig.SortBy;
            SortDir = sortConfig.SortDir;
            LoadData();
            _shouldReload = true;
        }

        public void FilterSelected(FilterViewModel.FilterConfig filterConfig)
        {
            FridgeToFilterBy = filterConfig.FridgeFilter;
            LoadData();
            _shouldReload = true;
        }

        public override void NotifyDataSetChanged()
        {
            if (_shouldReload) LoadData();
        }

        private void LoadFridgeOrTrayHint()
        {
            // Set to true before the request so AddFoodItem is not blocked while the answer is
            // pending or when the request fails. Only an explicit false from the API shows the
            // hint.
            HasFridgeOrTrays = true;
            HandlePossibleException(async () =>
            {
                HasFridgeOrTrays = await GetApi<FridgeApi>().FridgeHasFridgeWithTraysAsync();
            });
        }

        private void LoadCategoryList()
        {
            HandlePossibleException(async () =>
            {
                IsLoadingCategories = true;
                var categoryList = await _mapper.GetMappingModelsAsync();

                CategoryItems = categoryList.Select(x => new FoodCategoryContainer(x, this)).ToList();

                // First throws InvalidOperationException when the list is empty or no category has
                // the stored id. On that path, the selection and the reset of IsLoadingCategories
                // below are skipped.
                var filterItem = _categoryId == null
                    ? _categoryItems.First()
                    : _categoryItems.First(x => x.Model.CategoryId == _categoryId);
                filterItem.IsInSelectedState = true;
                IsLoadingCategories = false;
            },
            ex =>
            {
                IsLoadingCategories = false;

                UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg);
            });
        }

        protected virtual void LoadData()
        {
            HandlePossibleException(async () =>
                {
                    // The list is emptied, and both it and the empty label are hidden, so only the
                    // loading indicator shows during the request.
                    FoodItems = new System.Collections.Generic.List<FoodItemContainer>();
                    IsLoadingFoodItems = true;
                    ListViewVisible = false;
                    NoItemsAvailableLabelVisible = false;

                    var foodItems = await GetApi<FoodItemApi>().FoodItemGetFoodItemsOfUserAsync(
                        _searchQuery, _categoryId, _sortBy, _sortDir, _fridgeToFilterBy);
                    // Mini makes each row's ImageUrl ask for width 512.
                    FoodItems = foodItems.Select(x => new FoodItemContainer(x, this, FoodItemContainer.ImageSize.Mini)).ToList();

                    IsLoadingFoodItems = false;
                    // After a successful load, the list and the "no items" label are mutually
                    // exclusive, and an empty result shows the label.
                    ListViewVisible = FoodItems?.Any() == true;
                    NoItemsAvailableLabelVisible = !ListViewVisible;
                },
                ex =>
                {
                    IsLoadingFoodItems = false;
                    ListViewVisible = false;
                    NoItemsAvailableLabelVisible = true;

                    UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg);
                });
        }

        private void CheckForNewLicense()
        {
            HandlePossibleException(async () =>
            {
                var newLicenseResponse =
                    await GetApi<LicenseApi>().LicenseIsNewLicenseAvailableAsyncWithHttpInfo(LocalizationService.Instance.Locale.TwoLetterISOLanguageName);
                // Only a 200 response with a body opens NewLicensePage modally. Its answer returns
                // under the "NewLicense" message. A 204, any other status or a null response does
                // nothing.
                switch (newLicenseResponse?.StatusCode)
                {
                    case 200:
                        var newLicense = newLicenseResponse.Data;
                        if (newLicense != null)
                        {
                            await _navigation.PushModalForResultAsync(this, new NewLicensePage(newLicense),
                                "NewLicense");
                        }

                        break;
                    case 204:
                    default:
                        break;
                }

            });
        }
    }   
}
