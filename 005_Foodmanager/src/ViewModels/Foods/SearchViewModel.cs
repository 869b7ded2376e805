/*
 * Reuses the food list page logic to pick an existing item for cloning. LoadData calls the cloning
 * endpoint with the inherited filter and sort fields plus an include-history flag. Selecting an
 * item pops the page and returns the item's model under EditViewModel.SearchForItemToClone.
 */
using EvleRel.Utils;
using Ralmero.Forms.Navigation;
using Foodmanager.Mapping;
using Foodmanager.Views.Foods;
using System;
using System.Linq;
using Acr.UserDialogs;
using IxtaTia.Api;
using Foodmanager.Localization;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.Foods
{
    public class SearchViewModel : ListViewModel, IPushForResultListener
    {
        private bool? _includeHistory;

        public bool? IncludeHistory
        {
            get => _includeHistory;
            set
            {
                // Reloads only when the value actually changes, but the change notification is
                // raised either way.
                if (_includeHistory != value)
                {
                    _includeHistory = value;
                    LoadData();
                }
                OnPropertyChanged(nameof(IncludeHistory));
            }
        }

        public SearchViewModel(INavigation navigation) : base(navigation)
        {
        }

        protected override void LoadData()
        {
            HandlePossibleException(async () =>
                {
                    FoodItems = new System.Collections.Generic.List<FoodItemContainer>();
                    IsLoadingFoodItems = true;
                    ListViewVisible = false;
                    NoItemsAvailableLabelVisible = false;

                    // Same loading and visibility sequence as ListViewModel.LoadData. Only the
                    // endpoint and the extra _includeHistory argument differ, and it stays null
                    // until the user sets it.
                    var foodItems = await GetApi<FoodItemApi>().FoodItemGetFoodItemsOfUserForCloningAsync(
                        _searchQuery, _categoryId, _sortBy, _sortDir, _fridgeToFilterBy, _includeHistory);
                    FoodItems = foodItems.Select(x => new FoodItemContainer(x, this, FoodItemContainer.ImageSize.Mini)).ToList();

                    IsLoadingFoodItems = false;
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

        public override async void SelectFoodItem(FoodItemContainer foodItem)
        {
            // Replaces the list behaviour: rather than opening the item, the page closes and hands
            // the model back as its navigation result.
            await _navigation.PopWithResultAsync(foodItem.Model, EditViewModel.SearchForItemToClone);
        }
    }   
}
