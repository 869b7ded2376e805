/*
 * Backs a detail screen for one food item. The constructor wraps the given model in a
 * FoodItemContainer and builds edit, image, share and delete commands whose enablement reads that
 * container. Whenever the page appears or NotifyDataSetChanged is called, LoadData refetches the
 * item by Id from FoodItemApi and replaces FoodItem. The FoodItem setter raises change
 * notifications and re-evaluates all four commands. Edit and image push further pages with the
 * current model, while delete asks for confirmation, calls the take endpoint and then pops this
 * page.
 */
using Acr.UserDialogs;
using EvleRel.Connect;
using Foodmanager.Localization;
using Foodmanager.Mapping.Models;
using Foodmanager.Views.Foods;
using System;
using System.Windows.Input;
using SolviRo.Foodmanager;
using IxtaTia.Api;
using Ralmero.Forms.Helpers;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.Foods
{
    public class DetailViewModel : FoodItemBaseViewModel
    {
        #region Private properties

        /// <summary>
        /// Replaced as a whole on each reload. The command predicates read this field when they are
        /// evaluated, not when they are created, so they see whichever container is current.
        /// </summary>
        private FoodItemContainer _foodItem;
        private readonly ICommand _editCommand;
        private readonly ICommand _selectImageCommand;
        private readonly ICommand _shareItemCommand;
        private readonly ICommand _deleteItemCommand;
        
        #endregion

        #region Public properties

        public FoodItemContainer FoodItem
        {
            get { return _foodItem; }
            set
            {
                _foodItem = value;
                OnPropertyChanged();
                OnPropertyChanged("ItemFridgeTrayName");
                OnPropertyChanged("EditCommand");
                OnPropertyChanged("SelectImageCommand");
                // The predicates only re-run when asked, so every command must be told after a
                // swap or the buttons keep their old enabled state. The cast holds because the
                // constructor creates each of these as a Xamarin.Forms Command.
                foreach (var command in new[] { _editCommand, _selectImageCommand, _shareItemCommand, _deleteItemCommand })
                    ((Command)command).ChangeCanExecute();
            }
        }

        public string ItemFridgeTrayName
        {
            get
            {
                // Falls back to "-" when either the fridge name or the tray name is missing, so
                // the label never shows half a pair such as "name - ".
                if (string.IsNullOrEmpty(_foodItem?.Model?.FridgeName) || string.IsNullOrEmpty(_foodItem?.Model.FridgeTrayName))
                {
                    return "-";
                }
                return _foodItem.Model.FridgeName + " - " + _foodItem?.Model.FridgeTrayName;
            }
        }
        public ICommand EditCommand
        {
            get { return _editCommand; }
        }

        public ICommand SelectImageCommand
        {
            get { return _selectImageCommand; }
        }

        public ICommand ShareItemCommand
        {
            get { return _shareItemCommand; }
        }

        public ICommand DeleteItemCommand
        {
            get { return _deleteItemCommand; }
        }

        #endregion

        #region Constructor

        public DetailViewModel(INavigation navigation, FoodItemModel foodItem) : base(navigation)
        {
            if (foodItem == null)
            {
                throw new ArgumentException("Argument can not be null.", nameof(foodItem));
            }

            // No owning view model is passed to the container here, and the medium image size is
            // requested for the detail view.
            _foodItem = new FoodItemContainer(foodItem, null, FoodItemContainer.ImageSize.Medium);

            _editCommand = new Command(ShowEditPage, () => _foodItem.CanUse);
            _selectImageCommand = new Command(ShowImagePage, () => _foodItem.CanUse);
            // Sharing is gated on ownership of the item, unlike the other three commands, which
            // depend on CanUse.
            _shareItemCommand = new Command(ShareItem, () => _foodItem.Model.IsOwnedByMe);
            _deleteItemCommand = new Command(DeleteItem, () => _foodItem.CanUse);
        }

        #endregion

        #region Public methodds

        public override void OnAppearing()
        {
            base.OnAppearing();
            LoadData();
        }
        #endregion

        #region Commands

        private async void ShowEditPage()
        {
            await _navigation.PushAsync(new EditPage(_foodItem.Model));
        }

        private async void ShowImagePage()
        {
            await _navigation.PushAsync(new ImagePage(_foodItem.Model));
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
                UserDialogs.Instance.ShowLoading(AppResources.ProgressDialogLoadingText);
                // When the Id equals default(Guid) the fetch is skipped, and the container built
                // in the constructor stays in place.
                if (_foodItem.Model.Id != default(Guid))
                {
                    var foodItem = await GetApi<FoodItemApi>()
                        .FoodItemGetFoodItemAsync(_foodItem.Model.Id);

                    FoodItem = new FoodItemContainer(foodItem, null, FoodItemContainer.ImageSize.Medium);
                    // Reads the title from _foodItem because the FoodItem setter has already
                    // swapped in the freshly fetched container.
                    Title = _foodItem.FormattedName;
                }

                UserDialogs.Instance.HideLoading();
            },
             ex =>
             {
                 // The loading dialog is closed on the error path too; otherwise a failed request
                 // would leave it covering the screen.
                 UserDialogs.Instance.HideLoading();
                 UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg);
             });
        }

        private void ShareItem()
        {
            ShareFoodItem(_foodItem);
        }

        private async void DeleteItem()
        {
            var canDelete = await UserDialogs.Instance.ConfirmAsync(AppResources.ConfirmRemoveFoodMessage,
                AppResources.PleaseConfirm, AppResources._Yes, AppResources._No);
            // Declining the confirmation stops here, before any API call or navigation.
            if (!canDelete) return;

            await HandlePossibleExceptionAsync(async () =>
            {
                await ApiFactory.Instance.GetApi<FoodItemApi>()
                    .FoodItemTakeFoodItemAsync(_foodItem.Model.Id);
            },
            ex =>
            {
                UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg);
            });
            // The page is popped after the delete attempt in both outcomes: when the call
            // succeeded and when the error alert was shown.
            await _navigation.PopAsync();
        }

        #endregion
    }
}
