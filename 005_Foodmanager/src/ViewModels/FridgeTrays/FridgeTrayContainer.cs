using System.Linq;
using System.Windows.Input;
using Acr.UserDialogs;
using IxtaTia.Api;
using SolviRo.Foodmanager;
using EvleRel.Connect;
using EvleRel.ViewModels;
using Ralmero.Forms;
using Ralmero.Forms.ViewModels;
using Foodmanager.Localization;
using Foodmanager.Mapping;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.FridgeTrays
{
    /// <summary>
    /// One tray of a fridge. Its rating is the tray's stars (cooling level), and TypeModel is the tray type
    /// with that many stars, which gives the maximum temperature.
    /// </summary>
    public class FridgeTrayContainer : Container<FridgeTrayModel, BaseViewModel>
    {
        // The tray types are static, so all trays share one mapper and its list.
        private static FridgeTrayTypeMapper _mapper;
        private FridgeTrayTypeModel _typeModel;

        public FridgeTrayTypeModel TypeModel
        {
            get => _typeModel;
            set
            {
                _typeModel = value;
                OnPropertyChanged();
            }
        }

        public int Rating
        {
            get => Model.Stars;
            set
            {
                Model.Stars = value;
                OnPropertyChanged();
                LoadMappedType();
            }
        }

        public ICommand SelectCommand { get; }
        public ICommand RemoveCommand { get; }

        public FridgeTrayContainer(FridgeTrayModel model, BaseViewModel viewModel, bool canManage) : base(model, viewModel)
        {
            if (_mapper == null) _mapper = new FridgeTrayTypeMapper(viewModel);
            SelectCommand = new Command(() => (ViewModel as Fridges.EditViewModel)?.SelectFridgeTray(this));
            RemoveCommand = new Command(Remove, () => canManage);
            LoadMappedType();
        }

        private void LoadMappedType()
        {
            ViewModel.HandlePossibleException(async () =>
            {
                TypeModel = (await _mapper.GetMappingModelsAsync()).FirstOrDefault(x => x.Stars == Model.Stars);
            });
        }

        /// <summary>
        /// The fridge is reloaded after the delete, also after a failed one.
        /// </summary>
        private async void Remove()
        {
            await ErrorHandler.Instance.HandlePossibleExceptionAsync(async () =>
            {
                await ApiFactory.Instance.GetApi<FridgeTrayApi>().FridgeTrayDeleteFridgeTrayAsync(Model.Id);
            }, ex =>
            {
                UserDialogs.Instance.Alert(AppResources.SomethingWentWrongErrorMsg);
            });

            ViewModel.NotifyDataSetChanged();
        }
    }
}
