using System.Windows.Input;
using Acr.UserDialogs;
using IxtaTia.Api;
using SolviRo.Foodmanager;
using EvleRel.Connect;
using Ralmero.Forms;
using Ralmero.Forms.ViewModels;
using Foodmanager.Localization;
using Foodmanager.Mapping.Models;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.Share
{
    /// <summary>
    /// One share of a fridge with its role; only the fridge's owner may change or remove it.
    /// </summary>
    public class ShareContainer : Container<FridgeShareModel, ShareViewModel>
    {
        public RoleModel Role { get; }

        public ICommand SelectCommand { get; }
        public ICommand RemoveCommand { get; }

        public ShareContainer(FridgeShareModel model, ShareViewModel viewModel, bool isOwnedByMe) : base(model, viewModel)
        {
            // Role is built once from the model's ControlLevel. Later changes to the model do not
            // update it.
            Role = new RoleModel { ControlLevel = model.ControlLevel };
            // isOwnedByMe is captured, so both commands keep the same CanExecute for the
            // container's lifetime. With a null ViewModel, a tap does nothing.
            SelectCommand = new Command(() => ViewModel?.EditShare(this), () => isOwnedByMe);
            RemoveCommand = new Command(Remove, () => isOwnedByMe);
        }

        private async void Remove()
        {
            await ErrorHandler.Instance.HandlePossibleExceptionAsync(async () =>
            {
                await ApiFactory.Instance.GetApi<FridgeSharingApi>().FridgeSharingDeleteShareAsync(Model.Id);
            }, ex =>
            {
                UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg);
            });

            // Runs after the delete attempt whether or not it succeeded, so the list refreshes
            // either way.
            ViewModel?.NotifyDataSetChanged();
        }
    }
}
