/*
 * Lets the user choose one fridge, or an "All" entry, as a filter and hands that choice back to
 * the previous page. The constructor starts ConfigureContainers without awaiting it.
 * ConfigureContainers loads the user's fridges, puts an "All" entry at the top, applies the
 * incoming filter and adds one radio-style cell per entry to the supplied table section. Tapping a
 * cell runs its entry's command, which calls FridgeFilterChanged to leave exactly that entry
 * checked. SaveCommand runs Finish, which pops the page with a FilterConfig built from the checked
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using IxtaTia.Api;
using EvleRel.ViewModels;
using Foodmanager.ViewModels.Settings;
using Xamarin.Forms;
using Foodmanager.Localization;
using Foodmanager.Views.Settings;
using CheckboxCell = Ralmero.Forms.Controls.CheckboxCell;
using Ralmero.Forms.Navigation;

namespace Foodmanager.ViewModels.Foods
{
    public class FilterViewModel : BaseViewModel
    {
        #region variables
        private readonly INavigation _navigation;
        private List<FridgeFilterContainer> _fridges;
        private ICommand _saveCommand;
        /// <summary>
        /// Belongs to the page; ConfigureContainers appends one cell per filter entry to it.
        /// </summary>
        private TableSection _fridgeFilterSection;
        #endregion

        public List<FridgeFilterContainer> Fridges
        {
            get
            {
                return _fridges;
            }
            set
            {
                _fridges = value;
                OnPropertyChanged();
            }
        }
        public Guid? FridgeFilter
        {
            get
            {
                // Returns the Id of the first checked entry; the "All" entry has a null Id, so
                // selecting it yields null just like having nothing checked or nothing loaded yet.
                return _fridges?.FirstOrDefault(x => x.State == true)?.Id;
            }
            // Clears every entry before checking the one whose Id equals the value, so null
            // selects the "All" entry. If no entry matches, such as a fridge id that was not
            // loaded, all entries stay unchecked and no change is raised.
            set
            {
                foreach(var f in _fridges)
                {
                    f.State = false;
                }
                var fridgeFilter = _fridges.FirstOrDefault(x => x.Id == value);
                if(fridgeFilter == null)
                {
                    return;
                }
                fridgeFilter.State = true;
                OnPropertyChanged();
            }
        }
        public ICommand SaveCommand
        {
            get
            {
                return _saveCommand;
            }
        }

        /// <summary>
        /// ConfigureContainers is async void, so the constructor returns before the fridges are
        /// loaded and Fridges may still be null.
        /// </summary>
        public FilterViewModel(INavigation navigation, FilterConfig filterConfig, TableSection fridgeFilterSection)
        {
            _navigation = navigation;
            _fridgeFilterSection = fridgeFilterSection;
            ConfigureContainers(filterConfig);
            _saveCommand = new Command(Finish);
        }
        /// <summary>
        /// Any exception from popping the page is swallowed. The result is null when "All" or
        /// nothing is checked.
        /// </summary>
        public async void Finish()
        {
            try
            {
                await _navigation.PopWithResultAsync(new FilterConfig() {
                    FridgeFilter = FridgeFilter
                });
            }
            catch
            {
            }
            
        }
        private async void ConfigureContainers(FilterConfig filterConfig)
        {
            await HandlePossibleExceptionAsync(async () =>
            {
                var fridgeResult = await GetApi<FridgeApi>().FridgeGetFridgesOfUserAsync();
                // Wraps each fridge in a FridgeContainer, keeps only those whose CanUse is true
                // and makes one filter entry per fridge, keyed by the fridge Id.
                Fridges = fridgeResult.Select(x => new FridgeContainer(x, null)).Where(x => x.CanUse).Select(x => x.Model).Select(x => new FridgeFilterContainer(this)
                {
                    Label = x.FridgeName,
                    Id = x.Id
                }).ToList();
                // Index 0 places "All" first in the list and therefore as the first cell.
                Fridges.Insert(0, new FridgeFilterContainer(this)
                {
                    Label = AppResources.All,
                    Id = null
                });
                // Must follow the insert so that a null filter can match the "All" entry, and must
                // precede the cell loop so that each cell starts with the right check mark.
                FridgeFilter = filterConfig.FridgeFilter;
                foreach (var fridgeState in Fridges)
                {
                    // With automatic state change turned off and IsSelected bound two-way to
                    // State, the check mark follows what FridgeFilterChanged sets.
                    var cell = new CheckboxCell.CheckBoxCell()
                    {
                        SelectedImage = "radio_selected.png",
                        DeselectedImage = "radio_unselected.png",
                        CanChangeStateAutomatically = false,
                        BindingContext = fridgeState
                    };
                    cell.SetBinding(CheckboxCell.CheckBoxCell.TextProperty, nameof(fridgeState.Label));
                    cell.SetBinding(CheckboxCell.CheckBoxCell.IsSelectedProperty, nameof(fridgeState.State), BindingMode.TwoWay);
                    cell.SetBinding(Ralmero.Forms.Controls.Table.CommandCell.CommandProperty, nameof(fridgeState.ItemSelectedCommand));
                    _fridgeFilterSection.Add(cell);
                }
            }, null);
        }
        /// <summary>
        /// Gives radio behaviour. For example, tapping fridge B while "All" is checked sets every
        /// State to false and then B's to true, so FridgeFilter now returns B's Id. Both
        /// notifications are raised by hand because the FridgeFilter setter is bypassed.
        /// </summary>
        public void FridgeFilterChanged(FridgeFilterContainer item)
        {
            foreach (var fridge in _fridges)
            {
                fridge.State = false;
            }
            item.State = true;
            OnPropertyChanged("Fridges");
            OnPropertyChanged("FridgeFilter");
        }
        /// <summary>
        /// Carries the selection into and out of the page; a null FridgeFilter means no fridge
        /// restriction.
        /// </summary>
        public class FilterConfig
        {
            public Guid? FridgeFilter { get; set; }
        }
    }
}
