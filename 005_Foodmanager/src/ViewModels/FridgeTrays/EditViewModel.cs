using System;
using System.Windows.Input;
using Acr.UserDialogs;
using IxtaTia.Api;
using SolviRo.Foodmanager;
using EvleRel.ViewModels;
using Foodmanager.Localization;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.FridgeTrays
{
    /// <summary>
    /// Adds or edits one tray: its name and cooling level. Save stores it and goes back to the fridge.
    /// </summary>
    public class EditViewModel : BaseViewModel
    {
        private readonly INavigation _navigation;

        public FridgeTrayContainer FridgeTray { get; }

        public bool CanEdit { get; }

        public ICommand SaveCommand { get; }

        public EditViewModel(INavigation navigation, FridgeTrayModel fridgeTray, bool canEdit)
        {
            _navigation = navigation;
            // The container receives this view model and the same edit flag as the page, so both
            // always agree on editability.
            FridgeTray = new FridgeTrayContainer(fridgeTray, this, canEdit);
            CanEdit = canEdit;
            Title = fridgeTray.Id == Guid.Empty ? AppResources.AddFridgeTrayButtonTitle : AppResources.EditFridgeTrayPageTitle;
            // CanEdit is fixed at construction, so on a read-only page Save never runs.
            SaveCommand = new Command(Save, () => CanEdit);
        }

        private void Save()
        {
            HandlePossibleException(async () =>
            {
                // An invalid model shows the message and returns before any API call, leaving the
                // page open for correction.
                var validationResult = ValidateModel(FridgeTray.Model);
                if (!validationResult.IsValid)
                {
                    UserDialogs.Instance.Alert(validationResult.Message, AppResources.ValidationErrorMessageTitle);
                    return;
                }

                // An empty Id marks a tray not yet stored on the server.
                if (FridgeTray.Model.Id == Guid.Empty)
                {
                    await GetApi<FridgeTrayApi>().FridgeTrayAddFridgeTrayAsync(FridgeTray.Model);
                }
                else
                {
                    await GetApi<FridgeTrayApi>().FridgeTrayEditFridgeTrayAsync(FridgeTray.Model.Id, FridgeTray.Model);
                }

                // Pops only after the add or edit call has finished, so a failing call keeps the
                // user on the page.
                await _navigation.PopAsync();
            }, ex =>
            {
                UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg);
            });
        }
    }
}
