/*
 * Lets the user choose one fridge tray from the trays the API reports as usable, and hands the
 * choice back to the previous page. The constructor starts an asynchronous load without waiting
 * for it. The load wraps each tray in a container, preselects the tray from the incoming config,
 * and adds one bound radio-style cell per container to the given table section. The selection
 * lives only in the containers' State flags, and SelectedFridgeTray reads the first container
 * whose flag is set. Finish pops the page and returns a new config that carries that selection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using IxtaTia.Api;
using SolviRo.Foodmanager;
using EvleRel.ViewModels;
using Ralmero.Forms.Controls.CheckBoxRatingCell;
using Ralmero.Forms.Controls.Table;
using Ralmero.Forms.Helpers;
using Ralmero.Forms.Navigation;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.Foods
{
    public class FridgeTrayPickerViewModel : BaseViewModel
    {
        private readonly INavigation _navigation;
        private List<FridgeTrayContainer> _fridgeTrays;
        private ICommand _saveCommand;
        private TableSection _fridgeTraySection;

        public List<FridgeTrayContainer> FridgeTrays
        {
            get => _fridgeTrays;
            set
            {
                _fridgeTrays = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Reads _fridgeTrays, so it relies on the load having assigned the list.
        /// </summary>
        public FridgeAndTrayInformationModel SelectedFridgeTray
        {
            get
            {
                return _fridgeTrays.FirstOrDefault(x => x.State)?.Tray;
            }
            set
            {
                // All flags are cleared first, so at most one container stays selected after a
                // set.
                foreach (var item in _fridgeTrays)
                {
                    item.State = false;
                }

                // A tray matches only when both FridgeId and TrayId are equal. If nothing matches,
                // every container stays cleared and no change notification is raised.
                var result = _fridgeTrays.FirstOrDefault(x => x.Tray.FridgeId == value?.FridgeId && x.Tray.TrayId == value?.TrayId);

                if (result == null)
                    return;

                result.State = true;

                OnPropertyChanged();
            }
        }

        public ICommand SaveCommand { get => _saveCommand; }

        public FridgeTrayPickerViewModel(INavigation navigation, FridgeTrayConfig fridgeTrayConfig, TableSection fridgeTraySection)
        {
            _navigation = navigation;
            _fridgeTraySection = fridgeTraySection;
            ConfigureContainers(fridgeTrayConfig);

            _saveCommand = new Command(Finish);
        }

        public async void Finish()
        {
            try
            {
                await _navigation.PopWithResultAsync(new FridgeTrayConfig { FridgeTray = SelectedFridgeTray });
            }
            catch
            {

            }
        }

        private async void ConfigureContainers(FridgeTrayConfig fridgeTrayConfig)
        {
            await HandlePossibleExceptionAsync(async () =>
            {
                var trays = await GetApi<FridgeTrayApi>().FridgeTrayGetUseableTraysAsync();

                // Trays with no star count get a rating of 0, shown against the MaxRating of 4 set
                // on each cell.
                FridgeTrays = trays.Select(x => new FridgeTrayContainer(this) { Label = x.FridgeName, SecondaryLabel = x.TrayName, Rating = x.TrayStars ?? 0, Tray = x }).ToList();
                // This must follow the FridgeTrays assignment because the setter walks
                // _fridgeTrays.
                SelectedFridgeTray = fridgeTrayConfig.FridgeTray;

                foreach (var tray in FridgeTrays)
                {
                    var cell = new CheckBoxRatingCell()
                    {
                        SelectedImage = "radio_selected.png",
                        DeselectedImage = "radio_unselected.png",
                        CanChangeStateAutomatically = false,
                        ActiveSource = (ImageSource)Application.Current.Resources["ac_unit_icon_active"],
                        InactiveSource = (ImageSource)Application.Current.Resources["ac_unit_icon_inactive"],
                        MaxRating = 4
                    };
                    cell.BindingContext = tray;
                    cell.SetBinding(CheckBoxRatingCell.TextProperty, new Binding("Label"));
                    cell.SetBinding(CheckBoxRatingCell.SecondaryTextProperty, new Binding("SecondaryLabel"));
                    // The binding is two-way, so State changes made in code, such as in
                    // FridgeTrayPicked or the SelectedFridgeTray setter, flip the cell's radio
                    // image, and a change in the cell's IsSelected is written back to State.
                    cell.SetBinding(CheckBoxRatingCell.IsSelectedProperty, new Binding("State", BindingMode.TwoWay));
                    cell.SetBinding(CommandCell.CommandProperty, new Binding("ItemSelectedCommand"));
                    cell.SetBinding(CheckBoxRatingCell.RatingProperty, new Binding("Rating"));
                    _fridgeTraySection.Add(cell);
                }

            });
        }

        public void FridgeTrayPicked(FridgeTrayContainer item)
        {
            // Same single-selection rule as the SelectedFridgeTray setter, but it targets a
            // container directly instead of matching by ids.
            foreach (var tray in _fridgeTrays)
            {
                tray.State = false;
            }

            item.State = true;
            // Both names are raised so views bound to either the list or the selection refresh.
            OnPropertyChanged("FridgeTrays");
            OnPropertyChanged("SelectedFridgeTray");
        }

        public class FridgeTrayConfig
        {
            public FridgeAndTrayInformationModel FridgeTray { get; set; }
        }
    }
}
