/*
 * Backs the page that creates or edits a fridge together with its trays and shares. A fridge whose
 * Id is Guid.Empty has not been stored yet: loading is skipped, and saving or adding a tray first
 * stores it through the fridge API. Each appearance and each data-set change reloads the fridge,
 * its trays and its shares. FridgeItem gets a new container after every server round trip, and the
 * save, add-tray and add-share commands read its permissions in their CanExecute checks. Finish
 * only pops the page once trays are loaded; otherwise it opens the tray editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Acr.UserDialogs;
using IxtaTia.Api;
using Foodmanager.Localization;
using Foodmanager.ViewModels.FridgeTrays;
using Xamarin.Forms;
using Foodmanager.Views.FridgeTrays;

namespace Foodmanager.ViewModels.Fridges
{
    public class EditViewModel : FridgeBaseViewModel
    {
        private Settings.FridgeContainer _fridgeItem;
        private List<FridgeTrayContainer> _fridgeTrayItems;
        private List<Share.ShareContainer> _sharedUsers;

        private readonly ICommand _saveCommand;
        private readonly ICommand _abortCommand;
        private readonly ICommand _addShareCommand;
        private readonly ICommand _shareOverviewCommand;

        private readonly ICommand _selectFridgeTrayCommand;
        private readonly ICommand _addFridgeTrayCommand;

        private bool _isLoading;

        /// <summary>
        /// Raising the command properties and their CanExecute lets bound controls pick up commands
        /// whose CanExecute depends on the replaced container.
        /// </summary>
        public Settings.FridgeContainer FridgeItem { get => _fridgeItem; set { _fridgeItem = value; OnPropertyChanged("FridgeItem"); OnPropertyChanged("SaveCommand"); OnPropertyChanged("AddShareCommand"); OnPropertyChanged("AddFridgeTrayCommand"); foreach (var command in new[] { _saveCommand, _addShareCommand, _addFridgeTrayCommand }) ((Command)command).ChangeCanExecute(); } }
        public List<FridgeTrayContainer> FridgeTrayItems { get => _fridgeTrayItems; set { _fridgeTrayItems = value; OnPropertyChanged("FridgeTrayItems"); OnPropertyChanged("AreTraysAvailable"); } }
        public List<Share.ShareContainer> SharedUsers { get => _sharedUsers; set { _sharedUsers = value; OnPropertyChanged("SharedUsers"); } }
        public bool IsLoading { get => _isLoading; set { _isLoading = value; OnPropertyChanged("IsLoading"); OnPropertyChanged("AreTraysAvailable"); } }
        /// <summary>
        /// True while loading, so it does not report false before the trays arrive; otherwise true
        /// only for a non-empty tray list.
        /// </summary>
        public bool AreTraysAvailable => _isLoading || (_fridgeTrayItems != null && _fridgeTrayItems.Count > 0);

        public ICommand SaveCommand => _saveCommand;
        public ICommand AbortCommand => _abortCommand;
        public ICommand AddFridgeTrayCommand => _addFridgeTrayCommand;
        public ICommand SelectFridgeTrayCommand => _selectFridgeTrayCommand;
        public ICommand AddShareCommand => _addShareCommand;
        public ICommand ShareOverviewCommand => _shareOverviewCommand;


        public EditViewModel(INavigation navigation, SolviRo.Foodmanager.FridgeModel fridgeItem, bool isNew) : base(navigation)
        {
            // Null is rejected because the commands and the loading code all read the wrapped
            // model.
            if(fridgeItem == null)
            {
                throw new ArgumentException("Argument can not be null.", nameof(fridgeItem));
            }

            _fridgeItem = new Settings.FridgeContainer(fridgeItem, this) { IsNew = isNew };

            // Saving and adding trays need manage rights or a new fridge, while adding shares
            // needs manage rights alone. Abort, tray selection and share overview have no
            // CanExecute check.
            _saveCommand = new Command(UpdateData, () => { return _fridgeItem.CanManageOrIsNew; });
            _abortCommand = new Command(Finish);

            _addFridgeTrayCommand = new Command(AddFridgeTray, () => { return _fridgeItem.CanManageOrIsNew; });
            _selectFridgeTrayCommand = new Command<FridgeTrayContainer>(SelectFridgeTray);

            _shareOverviewCommand = new Command(() => { ShowShareOverview(_fridgeItem); });
            _addShareCommand = new Command(() => { AddShare(_fridgeItem); }, () => { return _fridgeItem.CanManage; });
        }

        public override void OnAppearing()
        {
            base.OnAppearing();

            // Guid.Empty marks a fridge not yet stored, which picks the add title.
            if(_fridgeItem.Model.Id == Guid.Empty)
            {
                Title = AppResources.AddFridgePageTitle;
            }
            else
            {
                Title = AppResources.EditFridgePageTitle;
            }

            // Reloading here refreshes trays and shares after returning from a tray or share page.
            LoadData();
        }

        public async void Finish()
        {
            // With no trays loaded, both the abort and the save path open the tray editor instead
            // of leaving. For a new fridge LoadData skipped the load, so the list is null and the
            // editor opens.
            if (_fridgeTrayItems == null || _fridgeTrayItems.Count == 0)
            {
                AddFridgeTray();
            }
            else
            {
                try { await _navigation.PopAsync(); }
                catch { /* ignored */ }
            }
        }

        public async void AddFridgeTray()
        {
            bool validationFailed = false;

            // An unsaved fridge is validated and stored first. The stored copy, now with its Id,
            // replaces FridgeItem with the IsNew flag carried over.
            if (_fridgeItem.Model.Id == Guid.Empty)
            {
                await HandlePossibleExceptionAsync(async () =>
                {
                    var validationResult = ValidateModel(_fridgeItem.Model);
                    if (!validationResult.IsValid)
                    {
                        UserDialogs.Instance.Alert(validationResult.Message, AppResources.ValidationErrorMessageTitle);
                        validationFailed = true;
                        return;
                    }

                    var fridgeItem = await GetApi<FridgeApi>().FridgeAddFridgeAsync(_fridgeItem.Model);

                    FridgeItem = new Settings.FridgeContainer(fridgeItem, this) { IsNew = _fridgeItem.IsNew };
                }, ex => UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg));
            }
            

            // A validation failure or a failed add call blocks navigation, since the tray needs the
            // stored fridge's Id.
            if (!validationFailed && _fridgeItem.Model.Id != Guid.Empty)
            {
                // The new tray is bound to the fridge through its FridgeId.
                await _navigation.PushAsync(new EditPage(new SolviRo.Foodmanager.FridgeTrayModel { FridgeId = _fridgeItem.Model.Id }, _fridgeItem.CanManageOrIsNew));
            }
        }

        public async void SelectFridgeTray(FridgeTrayContainer fridgeTray)
        {
            // The tray page receives the fridge's CanManageOrIsNew flag as its permission.
            await _navigation.PushAsync(new EditPage(fridgeTray.Model, _fridgeItem.CanManageOrIsNew));
        }

        public override void NotifyDataSetChanged()
        {
            LoadData();
        }

        protected override void LoadData()
        {
            // Nothing exists on the server for an unsaved fridge, so there is nothing to load.
            if (_fridgeItem.Model.Id == Guid.Empty)
            {
                return;
            }

            HandlePossibleException(async () =>
            {
                IsLoading = true;

                var fridge = await GetApi<FridgeApi>().FridgeGetFridgeAsync(_fridgeItem.Model.Id);
                // Name and description stay as typed, so returning from a tray or share page keeps
                // unsaved edits.
                fridge.FridgeName = _fridgeItem.Model.FridgeName;
                fridge.FridgeDescription = _fridgeItem.Model.FridgeDescription;
                // Replacing FridgeItem here refreshes the commands' CanExecute. The tray and share
                // containers below read CanManage and IsOwnedByMe from this fresh container.
                FridgeItem = new Settings.FridgeContainer(fridge, this);

                var fridgeTrays = await GetApi<FridgeTrayApi>().FridgeTrayGetTraysOfFridgeAsync(_fridgeItem.Model.Id);
                FridgeTrayItems = fridgeTrays.Select(x => new FridgeTrayContainer(x, this, _fridgeItem.CanManage)).ToList();

                var shares = await GetApi<FridgeSharingApi>().FridgeSharingGetSharesOfFridgeAsync(_fridgeItem.Model.Id);
                SharedUsers = shares.Select(x => new Share.ShareContainer(x, null, _fridgeItem.Model.IsOwnedByMe)).ToList();

                IsLoading = false;
            }, (ex) =>
            {
                // IsLoading is reset on failure too, so AreTraysAvailable falls back to the actual
                // tray list.
                IsLoading = false;
                UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg);
            });
        }

        private void UpdateData()
        {
            HandlePossibleException(async () =>
            {
                var validationResult = ValidateModel(_fridgeItem.Model);
                if (!validationResult.IsValid)
                {
                    UserDialogs.Instance.Alert(validationResult.Message, AppResources.ValidationErrorMessageTitle);
                    return;
                }

                SolviRo.Foodmanager.FridgeModel fridgeItem;

                // New fridges are added and stored ones edited by Id; either way the server's copy
                // replaces FridgeItem.
                if (_fridgeItem.Model.Id == Guid.Empty)
                {
                    fridgeItem = await GetApi<FridgeApi>().FridgeAddFridgeAsync(_fridgeItem.Model);
                }
                else
                {
                    fridgeItem = await GetApi<FridgeApi>().FridgeEditFridgeAsync(_fridgeItem.Model.Id, _fridgeItem.Model);
                }

                FridgeItem = new Settings.FridgeContainer(fridgeItem, this);
                // Example: saving a new fridge with no trays stores it first. Finish then finds no
                // trays and calls AddFridgeTray, which sees a non-empty Id, skips a second add and
                // pushes the tray editor.
                Finish();
            }, (ex) =>
            {
                UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg);
            });
        }
    }
}
