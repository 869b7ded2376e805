/*
 * Lists the current user's due and overdue food items. The data is loaded from FoodItemApi each
 * time the page appears or NotifyDataSetChanged is called. Each item is wrapped in a
 * FoodItemContainer with mini images and this view model as owner. The view then toggles between
 * the list and an empty-state label: both flags are cleared while loading, then exactly one of
 * them ends up true.
 */
using Acr.UserDialogs;
using IxtaTia.Api;
using EvleRel.Connect;
using Ralmero.Forms.Helpers;
using Foodmanager.Localization;
using Foodmanager.Mapping.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.Foods
{
    public class DueViewModel : FoodItemBaseViewModel
    {
        private List<FoodItemContainer> _foodItems;
        private bool _noItemsAvailableLabelVisible;
        private bool _listViewVisible;

        public List<FoodItemContainer> FoodItems
        {
            get { return _foodItems; }
            set
            {
                _foodItems = value;
                OnPropertyChanged();
            }
        }

        public bool NoItemsAvailableLabelVisible
        {
            get { return _noItemsAvailableLabelVisible; }
            set
            {
                _noItemsAvailableLabelVisible = value;
                OnPropertyChanged();
            }
        }

        public bool ListViewVisible
        {
            get { return _listViewVisible; }
            set
            {
                _listViewVisible = value;
                OnPropertyChanged();
            }
        }

        public DueViewModel(INavigation navigation) : base(navigation)
        {
            Title = AppResources.MenuDueItemLabelText;
        }

        #region Public methods

        public override void OnAppearing()
        {
            base.OnAppearing();
            LoadData();
        }

        public override void NotifyDataSetChanged()
        {
            LoadData();
        }

        #endregion

        #region Private methods

        private void LoadData()
        {
            HandlePossibleException(async () =>
            {
                UserDialogs.Instance.ShowLoading(AppResources.PleaseWaitText);
                // Hiding both views first keeps stale rows or a stale empty label from showing
                // while the request runs.
                ListViewVisible = false;
                NoItemsAvailableLabelVisible = false;
                var items = await GetApi<FoodItemApi>().FoodItemGetDueAndOverdueFoodItemsOfUserAsync();
                // A null response leaves FoodItems null rather than empty; the next line treats
                // that the same as no items.
                FoodItems = items?.Select(x => new FoodItemContainer(x, this, FoodItemContainer.ImageSize.Mini)).ToList();
                // Example: three items give ListViewVisible true and the label false, while zero
                // items or a null list give the reverse.
                ListViewVisible = FoodItems?.Any() ?? false;
                NoItemsAvailableLabelVisible = !ListViewVisible;
                UserDialogs.Instance.HideLoading();
            },
            ex =>
            {
                // On failure the empty label is shown instead of a possibly stale list. The
                // loading dialog is then closed and a generic error alert appears.
                ListViewVisible = false;
                NoItemsAvailableLabelVisible = true;
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg);
            });
        }

        #endregion
    }
}
