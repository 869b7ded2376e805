using System.Windows.Input;
using Acr.UserDialogs;
using IxtaTia.Api;
using SolviRo.Foodmanager;
using EvleRel.Connect;
using EvleRel.ViewModels;
using Ralmero.Forms;
using Foodmanager.Localization;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.Settings
{
    /// <summary>
    /// One fridge with the user's rights on it; the row commands go through the owning fridge view model,
    /// which may be null where the fridge is only read.
    /// </summary>
    public class FridgeContainer : PermissionBaseContainer<FridgeModel, FridgeBaseViewModel>
    {
        public override int? AuthorizationLevelValue => Model.ControlAuthorizationLevel;
        public override bool? IsOwnedByMe => Model.IsOwnedByMe;

        public ICommand ShareCommand { get; }
        public ICommand RemoveCommand { get; }
        public ICommand SelectCommand { get; }

        public FridgeContainer(FridgeModel model, FridgeBaseViewModel viewModel) : base(model, viewModel)
        {
            ShareCommand = new Command(() => ViewModel?.AddShare(this));
            RemoveCommand = new Command(Remove);
            SelectCommand = new Command(() => (ViewModel as SettingsViewModel)?.FridgeSelectedCommand.Execute(this));
        }

        /// <summary>
        /// The list is reloaded after the delete, also after a failed one.
        /// </summary>
        private async void Remove()
        {
            await ErrorHandler.Instance.HandlePossibleExceptionAsync(async () =>
            {
                await ApiFactory.Instance.GetApi<FridgeApi>().FridgeDeleteFridgeAsync(Model.Id.ToString());
            }, ex =>
            {
                UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg);
            });

            ViewModel?.NotifyDataSetChanged();
        }
    }
}
